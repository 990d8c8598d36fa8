<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Agradecimiento.aspx.cs" Inherits="Sistema_web.Cuenta.Agradecimiento" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Gracias</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
    <%= CargarTema() %>
</head>
<body>
    <div class="login" id="borderraibown">
        <asp:Image ID="imgnNegocio" runat="server" Height="80" AlternateText="" />
        <h2 id="titulo">¡Gracias por registrarte!</h2>
        <p id="subtitulo">Tu club ya está listo. Inicia sesión con tu correo o teléfono y tu contraseña.</p>
        <form id="form1" runat="server">
            <asp:Button ID="btnLogin" runat="server" Text="Iniciar sesión" CssClass="btn" OnClick="btnLogin_Click" />
        </form>
    </div>
</body>
</html>
