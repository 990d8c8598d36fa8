<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Registro.aspx.cs" Inherits="Sistema_web.Cuenta.Registro" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Registro</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
    <%= CargarTema() %>
</head>
<body>
    <div class="login" id="borderraibown">
        <asp:Image ID="imgnNegocio" runat="server" Height="80" AlternateText="" />
        <h2 id="titulo">Registra tu club</h2>
        <form id="form1" runat="server">
            <label>Nombre del club</label>
            <asp:TextBox ID="txtNombreEmpresa" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtNombreEmpresa" runat="server" ControlToValidate="txtNombreEmpresa" ErrorMessage="Escribe el nombre del club" CssClass="error" Display="Dynamic" />
            <label>Membresía</label>
            <dx:ASPxComboBox ID="ddlTipoMembrecia" runat="server" CssClass="form-control" DataSourceID="SqlDSTipoMembrecia" ValueField="Oid" TextField="Descripcion" OnItemTextCellPrepared="ddlTipoMembrecia_ItemTextCellPrepared" />
            <asp:RequiredFieldValidator ID="reqddlTipoMembrecia" runat="server" ControlToValidate="ddlTipoMembrecia" ErrorMessage="Elige una membresía" CssClass="error" Display="Dynamic" />
            <label>Código postal</label>
            <asp:TextBox ID="txtCodigoPostal" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtCodigoPostal" runat="server" ControlToValidate="txtCodigoPostal" ErrorMessage="Escribe el código postal" CssClass="error" Display="Dynamic" />
            <label>Correo o teléfono</label>
            <asp:TextBox ID="txtUsuario" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtUsuario" runat="server" ControlToValidate="txtUsuario" ErrorMessage="Escribe tu correo o teléfono" CssClass="error" Display="Dynamic" />
            <label>Contraseña</label>
            <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtPassword" runat="server" ControlToValidate="txtPassword" ErrorMessage="Escribe la contraseña" CssClass="error" Display="Dynamic" />
            <label>Confirma la contraseña</label>
            <asp:TextBox ID="txtPasswordConfirm" runat="server" TextMode="Password" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtPasswordConfirm" runat="server" ControlToValidate="txtPasswordConfirm" ErrorMessage="Confirma la contraseña" CssClass="error" Display="Dynamic" />
            <label><input type="checkbox" id="checkTerminos" runat="server" /> Acepto los términos y condiciones</label>
            <asp:Label ID="lbl" runat="server" Visible="false" CssClass="error" />
            <asp:Label ID="lblError" runat="server" Visible="false" CssClass="error" />
            <p><asp:Button ID="btnRegistro" runat="server" Text="Registrarme" CssClass="btn" OnClick="btnRegistro_Click" /></p>
            <asp:LinkButton ID="lbtnLogin" runat="server" OnClick="lbtnLogin_Click" CausesValidation="false">Ya tengo cuenta</asp:LinkButton>
            <asp:SqlDataSource ID="SqlDSTipoMembrecia" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
                SelectCommand="SELECT Oid, Descripcion FROM OpeMembresias ORDER BY Oid" />
        </form>
    </div>
</body>
</html>
