<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Menu.aspx.cs" Inherits="Sistema_web.Inscripciones.Menu" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Inscripciones</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="login">
            <h2>Inscríbete a tu club</h2>
            <label>Código del club</label>
            <asp:TextBox ID="txtCodigoClubRegistro" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtCodigoClubRegistro" runat="server" ControlToValidate="txtCodigoClubRegistro" ValidationGroup="Registro" ErrorMessage="Escribe el código del club" CssClass="error" Display="Dynamic" />
            <asp:Label ID="lblErrorRegistroPrincipal" runat="server" Visible="false" CssClass="error" />
            <p><asp:Button ID="btnRegistrarse" runat="server" Text="Registrarme" CssClass="btn btn-primary" ValidationGroup="Registro" OnClick="btnRegistrarse_Click" /></p>
        </div>
        <div class="login">
            <h2>Ya estoy inscrito</h2>
            <label>Código del club</label>
            <asp:TextBox ID="txtCodigoClub" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtCodigoClub" runat="server" ControlToValidate="txtCodigoClub" ValidationGroup="Ingreso" ErrorMessage="Escribe el código del club" CssClass="error" Display="Dynamic" />
            <label>CURP o correo</label>
            <asp:TextBox ID="txtCURP" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtCURP" runat="server" ControlToValidate="txtCURP" ValidationGroup="Ingreso" ErrorMessage="Escribe tu CURP o correo" CssClass="error" Display="Dynamic" />
            <label>NIP</label>
            <asp:TextBox ID="txtNIP" runat="server" TextMode="Password" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtNIP" runat="server" ControlToValidate="txtNIP" ValidationGroup="Ingreso" ErrorMessage="Escribe tu NIP" CssClass="error" Display="Dynamic" />
            <asp:Label ID="lblError" runat="server" Visible="false" CssClass="error" />
            <p><asp:Button ID="btnIngresar" runat="server" Text="Actualizar mis datos" CssClass="btn btn-primary" ValidationGroup="Ingreso" OnClick="btnIngresar_Click" /></p>
            <asp:TextBox ID="TextBox1" runat="server" Visible="false" />
            <asp:Button ID="Button1" runat="server" Visible="false" />
        </div>
    </form>
</body>
</html>
