<%@ Page Title="Perfil" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Perfil-Usuario.aspx.cs" Inherits="Sistema_web.Cuenta.Perfil_Usuario" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxHiddenField ID="hiddenComprobantePago" runat="server" ClientInstanceName="hiddenComprobantePago" />
    <div class="card cardFoto">
        <asp:Image ID="imgPerfil" runat="server" Height="100" AlternateText="" />
        <h2 class="datos"><asp:Label ID="lblUsuario" runat="server" /></h2>
        <p class="datos"><asp:Label ID="lblTelefono" runat="server" /> · <asp:Label ID="lblCorreo" runat="server" /></p>
        <p class="datos"><asp:Label ID="lblEstado" runat="server" /> <asp:Label ID="lblMunicipio" runat="server" /> <asp:Label ID="lblCodigoPostal" runat="server" /></p>
    </div>

    <h3 class="card-header">Datos del club</h3>
    <asp:Image ID="imgProducto" runat="server" Height="80" AlternateText="" />
    <label>Logotipo</label> <asp:FileUpload ID="duImagenEmpresa" runat="server" CssClass="form-control" />
    <label>Código del club</label>
    <asp:TextBox ID="txtCodigoClub" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="reqtxtCodigoClub" runat="server" ControlToValidate="txtCodigoClub" ValidationGroup="Empresa" ErrorMessage="Escribe el código del club" CssClass="error" Display="Dynamic" />
    <label>Nombre del club</label>
    <asp:TextBox ID="txtNombreEmpresa" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtNombreEmpresa" runat="server" ControlToValidate="txtNombreEmpresa" ValidationGroup="Empresa" ErrorMessage="Escribe el nombre" CssClass="error" Display="Dynamic" />
    <label>Disciplina</label>
    <dx:ASPxComboBox ID="ddlDisciplina" runat="server" CssClass="form-control" DataSourceID="SqlDSDisciplinas" ValueField="OIDDiciplinas" TextField="Nombre" />
    <asp:SqlDataSource ID="SqlDSDisciplinas" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIDDiciplinas, Nombre FROM CatDisciplinas WHERE Estatus = 1 ORDER BY Nombre" />
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <label>Estado</label>
            <dx:ASPxComboBox ID="cmbEstado" runat="server" CssClass="form-control" DataSourceID="SqlDSEstados" ValueField="IdEntidadFederativa" TextField="Descripcion"
                AutoPostBack="true" AppendDataBoundItems="true" OnTextChanged="cmbEstado_TextChanged" CausesValidation="false">
                <asp:ListItem Text="" Value="" />
            </dx:ASPxComboBox>
            <asp:RequiredFieldValidator ID="reqcmbEstado" runat="server" ControlToValidate="cmbEstado" ValidationGroup="Empresa" ErrorMessage="Elige el estado" CssClass="error" Display="Dynamic" />
            <label>Municipio</label>
            <dx:ASPxComboBox ID="cmbMunicipios" runat="server" CssClass="form-control" ValueField="idMunicipio" TextField="Municipio" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:SqlDataSource ID="SqlDSEstados" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT IdEntidadFederativa, Descripcion FROM CatEntidadFederativa WHERE Activo = 1 ORDER BY Descripcion" />
    <label>Código postal</label>
    <asp:TextBox ID="txtCodigoPostal" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtCodigoPostal" runat="server" ControlToValidate="txtCodigoPostal" ValidationGroup="Empresa" ErrorMessage="Escribe el código postal" CssClass="error" Display="Dynamic" />
    <label>Correo</label>
    <asp:TextBox ID="txtCorreo" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtCorreo" runat="server" ControlToValidate="txtCorreo" ValidationGroup="Empresa" ErrorMessage="Escribe el correo" CssClass="error" Display="Dynamic" />
    <label>Teléfono móvil</label>
    <asp:TextBox ID="txtTelefono" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtTelefono" runat="server" ControlToValidate="txtTelefono" ValidationGroup="Empresa" ErrorMessage="Escribe el teléfono" CssClass="error" Display="Dynamic" />
    <label>Teléfono fijo</label>
    <asp:TextBox ID="txtTelefonoFijo" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtTelefonoFijo" runat="server" ControlToValidate="txtTelefonoFijo" ValidationGroup="Empresa" ErrorMessage="Escribe el teléfono fijo" CssClass="error" Display="Dynamic" />
    <p><asp:Button ID="btnGuardar" runat="server" Text="Guardar datos del club" CssClass="btn btn-primary" ValidationGroup="Empresa" OnClick="btnGuardar_Click" /></p>

    <h3 class="card-header">Datos del usuario</h3>
    <label>Nombre</label>
    <asp:TextBox ID="txtNombre" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtNombre" runat="server" ControlToValidate="txtNombre" ValidationGroup="Usuario" ErrorMessage="Escribe el nombre" CssClass="error" Display="Dynamic" />
    <label>Apellido paterno</label>
    <asp:TextBox ID="txtAPaterno" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtAPaterno" runat="server" ControlToValidate="txtAPaterno" ValidationGroup="Usuario" ErrorMessage="Escribe el apellido" CssClass="error" Display="Dynamic" />
    <label>Apellido materno</label>
    <asp:TextBox ID="txtAMaterno" runat="server" CssClass="form-control" />
    <label>Correo</label>
    <asp:TextBox ID="txtCorreoUsuario" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtCorreoUsuario" runat="server" ControlToValidate="txtCorreoUsuario" ValidationGroup="Usuario" ErrorMessage="Escribe el correo" CssClass="error" Display="Dynamic" />
    <label>Teléfono</label>
    <asp:TextBox ID="txtTelefonoUsuario" runat="server" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtTelefonoUsuario" runat="server" ControlToValidate="txtTelefonoUsuario" ValidationGroup="Usuario" ErrorMessage="Escribe el teléfono" CssClass="error" Display="Dynamic" />
    <p><asp:Button ID="btnGuardarDatosUsuario" runat="server" Text="Guardar datos del usuario" CssClass="btn btn-primary" ValidationGroup="Usuario" OnClick="btnGuardarDatosUsuario_Click" /></p>

    <h3 class="card-header">Contraseña</h3>
    <label>Contraseña nueva</label>
    <asp:TextBox ID="txtContraseniaNueva" runat="server" TextMode="Password" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtContraseniaNueva" runat="server" ControlToValidate="txtContraseniaNueva" ValidationGroup="Password" ErrorMessage="Escribe la contraseña" CssClass="error" Display="Dynamic" />
    <label>Confirma la contraseña</label>
    <asp:TextBox ID="txtConfirmarContrasenia" runat="server" TextMode="Password" CssClass="form-control" />
    <asp:RequiredFieldValidator ID="req_txtConfirmarContrasenia" runat="server" ControlToValidate="txtConfirmarContrasenia" ValidationGroup="Password" ErrorMessage="Confirma la contraseña" CssClass="error" Display="Dynamic" />
    <asp:CompareValidator ID="compare_txtConfirmarContrasenia" runat="server" ControlToValidate="txtConfirmarContrasenia" ControlToCompare="txtContraseniaNueva" ValidationGroup="Password" ErrorMessage="Las contraseñas no coinciden" CssClass="error" Display="Dynamic" />
    <p><asp:Button ID="btnResetearPassword" runat="server" Text="Cambiar contraseña" CssClass="btn btn-primary" ValidationGroup="Password" OnClick="btnResetearPassword_Click" /></p>

    <h3 class="card-header">Colores</h3>
    <label>Color principal</label> <dx:ASPxColorEdit ID="txtColorPrincipal" runat="server" />
    <label>Color secundario</label> <dx:ASPxColorEdit ID="txtColorSecundario" runat="server" />
    <p><asp:Button ID="btnConfigurarTema" runat="server" Text="Guardar colores" CssClass="btn btn-primary" CausesValidation="false" OnClick="btnConfigurarTema_Click" /></p>
</asp:Content>
