<%@ Page Title="Usuarios" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Usuarios.aspx.cs" Inherits="Sistema_web.Configuracion.Usuarios" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Usuarios</h1>
    <dx:ASPxGridView ID="gridUsuarios" runat="server" ClientInstanceName="gridUsuarios" DataSourceID="SqlDSUsuarios" KeyFieldName="OIDUsuario">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Nombre" Caption="Nombre" />
            <dx:GridViewDataTextColumn FieldName="ApePaterno" Caption="Apellido paterno" />
            <dx:GridViewDataTextColumn FieldName="Correo" Caption="Correo" />
            <dx:GridViewDataTextColumn FieldName="Telefono" Caption="Teléfono" />
            <dx:GridViewDataTextColumn FieldName="Rol" Caption="Rol" />
            <dx:GridViewDataCheckColumn FieldName="Activo" Caption="Activo" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSUsuarios" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT u.OIDUsuario, u.Nombre, u.ApePaterno, u.Correo, u.Telefono, r.Descripcion AS Rol, u.Activo FROM OpeUsuarios u LEFT JOIN OpeUsuariosRoles r ON r.idRol = u.OIDRol WHERE u.OIDEmpresa = @OIDEmpresa ORDER BY u.Correo">
        <SelectParameters><asp:SessionParameter Name="OIDEmpresa" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
