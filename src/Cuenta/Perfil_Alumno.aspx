<%@ Page Title="Mi perfil" Language="C#" MasterPageFile="~/Site_Alumnos.Master" AutoEventWireup="true" CodeBehind="Perfil_Alumno.aspx.cs" Inherits="Sistema_web.Cuenta.Perfil_Alumno" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="card cardFoto">
        <asp:Image ID="imgPerfil" runat="server" Height="100" AlternateText="" />
        <h2 class="datos"><asp:Label ID="lblUsuario" runat="server" /></h2>
        <p class="datos"><asp:Label ID="lblTelefono" runat="server" /> · <asp:Label ID="lblCorreo" runat="server" /></p>
        <p class="datos"><asp:Label ID="lblEstado" runat="server" /> <asp:Label ID="lblMunicipio" runat="server" /> <asp:Label ID="lblCodigoPostal" runat="server" /></p>
    </div>
    <h3 class="card-header">Mis datos</h3>
    <label>Nombre</label>
    <asp:TextBox ID="txtNombre" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtNombre" runat="server" ControlToValidate="txtNombre" ValidationGroup="Usuario" ErrorMessage="Escribe tu nombre" CssClass="error" Display="Dynamic" />
    <label>Apellidos</label>
    <asp:TextBox ID="txtAPaterno" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtAPaterno" runat="server" ControlToValidate="txtAPaterno" ValidationGroup="Usuario" ErrorMessage="Escribe tus apellidos" CssClass="error" Display="Dynamic" />
    <label>Correo</label>
    <asp:TextBox ID="txtCorreoUsuario" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtCorreoUsuario" runat="server" ControlToValidate="txtCorreoUsuario" ValidationGroup="Usuario" ErrorMessage="Escribe tu correo" CssClass="error" Display="Dynamic" />
    <label>Teléfono</label>
    <asp:TextBox ID="txtTelefonoUsuario" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtTelefonoUsuario" runat="server" ControlToValidate="txtTelefonoUsuario" ValidationGroup="Usuario" ErrorMessage="Escribe tu teléfono" CssClass="error" Display="Dynamic" />
    <p><asp:Button ID="btnGuardarDatosUsuario" runat="server" Text="Guardar" CssClass="btn btn-primary" ValidationGroup="Usuario" OnClick="btnGuardarDatosUsuario_Click" /></p>
    <h3 class="card-header">Contraseña</h3>
    <label>Contraseña nueva</label>
    <asp:TextBox ID="txtContraseniaNueva" runat="server" TextMode="Password" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtContraseniaNueva" runat="server" ControlToValidate="txtContraseniaNueva" ValidationGroup="Password" ErrorMessage="Escribe la contraseña" CssClass="error" Display="Dynamic" />
    <label>Confirma la contraseña</label>
    <asp:TextBox ID="txtConfirmarContrasenia" runat="server" TextMode="Password" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtConfirmarContrasenia" runat="server" ControlToValidate="txtConfirmarContrasenia" ValidationGroup="Password" ErrorMessage="Confirma la contraseña" CssClass="error" Display="Dynamic" />
    <asp:CompareValidator ID="compare_txtConfirmarContrasenia" runat="server" ControlToValidate="txtConfirmarContrasenia" ControlToCompare="txtContraseniaNueva" ValidationGroup="Password" ErrorMessage="Las contraseñas no coinciden" CssClass="error" Display="Dynamic" />
    <p><asp:Button ID="btnResetearPassword" runat="server" Text="Cambiar contraseña" CssClass="btn btn-primary" ValidationGroup="Password" OnClick="btnResetearPassword_Click" /></p>
    <asp:SqlDataSource ID="SqlDSEstados" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT IdEntidadFederativa, Descripcion FROM CatEntidadFederativa ORDER BY Descripcion" />
</asp:Content>
