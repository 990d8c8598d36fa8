<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Iniciar-Sesion-Alumnos.aspx.cs" Inherits="Sistema_web.Cuenta.Iniciar_Sesion_Alumnos" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Alumnos</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
</head>
<body>
    <div class="login">
        <form id="form1" runat="server">
            <dx:ASPxLoadingPanel ID="LoadingLoginA" runat="server" ClientInstanceName="LoadingLoginA" />
            <h2>Alumnos y socios</h2>
            <label>Código del club</label>
            <asp:TextBox ID="txtCodigoClub" runat="server" CssClass="form-control" />
            <label>Correo</label>
            <asp:TextBox ID="txtCorreo" runat="server" CssClass="form-control" />
            <label>NIP</label>
            <asp:TextBox ID="txtNip" runat="server" TextMode="Password" CssClass="form-control" />
            <p><asp:LinkButton ID="lbtnIniciarSesion" runat="server" CssClass="btn btn-primary" OnClick="lbtnIniciarSesion_Click">Entrar</asp:LinkButton></p>
            <asp:Label ID="lblError" runat="server" Visible="false" CssClass="error" />
        </form>
    </div>
</body>
</html>
