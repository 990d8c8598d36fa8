<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="pago-exito.aspx.cs" Inherits="Sistema_web.Pagos.pago_exito" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Pago realizado</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
</head>
<body>
    <div class="login">
        <h2>¡Pago realizado!</h2>
        <form id="form1" runat="server">
            <p><a href="<%= ResolveUrl("~/AlumnosySocios/Dashboard.aspx") %>">Regresar</a></p>
        </form>
    </div>
</body>
</html>
