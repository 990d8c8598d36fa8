<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IniciarSesion.aspx.cs" Inherits="Sistema_web.Cuenta.IniciarSesion" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Iniciar sesión</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
    <%= CargarTema() %>
</head>
<body>
    <div class="login card-body" id="borderraibown">
        <form id="form1" runat="server">
            <dx:ASPxLoadingPanel ID="LoadingLogin" runat="server" ClientInstanceName="LoadingLogin" />
            <asp:Image ID="imgnNegocio" runat="server" Height="80" AlternateText="" />
            <h2 id="titulo">Iniciar sesión</h2>
            <label>Correo o teléfono</label>
            <asp:TextBox ID="txtUsuario" runat="server" CssClass="form-control" />
            <label>Contraseña</label>
            <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" CssClass="form-control" />
            <p><asp:Button ID="btnIniciarSesion" runat="server" Text="Entrar" CssClass="btn btn-primary" OnClick="btnIniciarSesion_Click" /></p>
            <asp:Label ID="lblError" runat="server" Visible="false" CssClass="error" />
            <p><a href="<%= ResolveUrl("~/Cuenta/Registro.aspx") %>">Registrar un club</a></p>
        </form>
    </div>
</body>
</html>
