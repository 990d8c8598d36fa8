<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pago-exito.aspx.cs" Inherits="Sistema_web.Facturas.Pago_exito" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Pago</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
    <%= CargarTema() %>
</head>
<body>
    <form id="form1" runat="server">
        <div class="banner card-header">
            
            <h1>¡Pago realizado!</h1><p>Gracias, tu pago quedó registrado.</p>
            <p><a class="btn btn-info" href="<%= ResolveUrl("~/Facturas/Facturas.aspx") %>">Regresar a las facturas</a></p>
        </div>
    </form>
</body>
</html>
