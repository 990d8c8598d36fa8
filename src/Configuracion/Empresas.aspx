<%@ Page Title="Empresas" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Empresas.aspx.cs" Inherits="Sistema_web.Configuracion.Empresas" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Empresas</h1>
    <dx:ASPxHiddenField ID="hiddenEmpresa" runat="server" ClientInstanceName="hiddenEmpresa" />
    <dx:ASPxHiddenField ID="hiddenCursosVisualizaciones" runat="server" ClientInstanceName="hiddenCursosVisualizaciones" />
    <dx:ASPxGridView ID="gridEmpresas" runat="server" ClientInstanceName="gridEmpresas" DataSourceID="SqlDSEmpresas" KeyFieldName="OidClub">
        <ClientSideEvents ToolbarItemClick="function(s, e) { if (s.GetFocusedRowIndex() &lt; 0) return; hiddenEmpresa.Set('OIDEmpresa', s.GetRowKey(s.GetFocusedRowIndex())); if (e.item.name == 'Baja') popupBaja.Show(); if (e.item.name == 'Suspender') popupSuspender.Show(); }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarEmpresas">
                <Items>
                    <dx:GridViewToolbarItem Name="Baja" Text="Dar de baja" />
                    <dx:GridViewToolbarItem Name="Suspender" Text="Suspender" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="CodigoClub" Caption="Código" />
            <dx:GridViewDataTextColumn FieldName="Nombre" Caption="Club" />
            <dx:GridViewDataTextColumn FieldName="CorreoElectronico" Caption="Correo" />
            <dx:GridViewDataTextColumn FieldName="TelMovil" Caption="Teléfono" />
            <dx:GridViewDataDateColumn FieldName="VigenciaMembresia" Caption="Vigencia" />
            <dx:GridViewDataCheckColumn FieldName="Baja" Caption="Baja" />
            <dx:GridViewDataCheckColumn FieldName="Suspendido" Caption="Suspendido" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSEmpresas" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT DISTINCT c.OidClub, c.CodigoClub, c.Nombre, c.CorreoElectronico, c.TelMovil, c.VigenciaMembresia, c.Baja, c.Suspendido FROM ClubClubs c JOIN OpeEmpresasAsignadas a ON a.OIDEmpresaAsignada = c.OidClub WHERE a.OIDEmpresaNodriza = @OIDEmpresa ORDER BY c.Nombre">
        <SelectParameters><asp:SessionParameter Name="OIDEmpresa" SessionField="OIDEmpresaLogeada" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupBaja" runat="server" ClientInstanceName="popupBaja" HeaderText="Dar de baja">
        <p>¿Deseas dar de baja la empresa seleccionada?</p>
        <asp:Button ID="btnBaja" runat="server" Text="Dar de baja" CssClass="btn btn-primary" OnClick="btnBaja_Click" />
        <asp:Button ID="btnCancelarBaja" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupBaja.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
    <dx:ASPxPopupControl ID="popupSuspender" runat="server" ClientInstanceName="popupSuspender" HeaderText="Suspender">
        <p>¿Deseas suspender la empresa seleccionada?</p>
        <asp:Button ID="btnSuspender" runat="server" Text="Suspender" CssClass="btn btn-primary" OnClick="btnSuspender_Click" />
        <asp:Button ID="btnCancelarSuspender" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupSuspender.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
</asp:Content>
