<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pago-Fallo.aspx.cs" Inherits="Sistema_web.Facturas.Pago_Fallo" %>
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
            <asp:Image ID="imgDeporte" runat="server" ImageUrl="~/Content/img/deporte.png" AlternateText="" Height="120" />
            <h1>El pago no se realizó</h1><p>La operación fue rechazada. No se hizo ningún cargo.</p>
            <p><a class="btn btn-info" href="<%= ResolveUrl("~/Facturas/Facturas.aspx") %>">Regresar a las facturas</a></p>
        </div>
    </form>
</body>
</html>
