<%@ Page Title="Membresías" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Membresias.aspx.cs" Inherits="Sistema_web.Membresias.Membresias" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Membresías</h1>
    <dx:ASPxHiddenField ID="hiddenMembresias" runat="server" ClientInstanceName="hiddenMembresias" />
    <dx:ASPxGridView ID="gridMembrecias" runat="server" ClientInstanceName="gridMembrecias" DataSourceID="SqlDSMembrecias" KeyFieldName="Oid"
        OnInitNewRow="gridMembrecias_InitNewRow" OnRowInserting="gridMembrecias_RowInserting">
        <ClientSideEvents ToolbarItemClick="function(s, e) { if (e.item.name == 'Eliminar' &amp;&amp; s.GetFocusedRowIndex() >= 0) { hiddenMembresias.Set('hiddenMembresias', s.GetRowKey(s.GetFocusedRowIndex())); popupEliminarMembresia.Show(); } }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarMembrecias">
                <Items>
                    <dx:GridViewToolbarItem Name="Nuevo" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="Editar" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="Eliminar" Text="Eliminar" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Descripcion" Caption="Membresía" />
            <dx:GridViewDataSpinEditColumn FieldName="Costo" Caption="Costo" />
            <dx:GridViewDataComboBoxColumn FieldName="FrecuenciaPago" Caption="Frecuencia de pago">
                <PropertiesComboBox DataSourceID="SqlDSFrecuenciaPago" ValueField="Oid" TextField="Descripcion" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataCheckColumn FieldName="CargoAutomatico" Caption="Cargo automático" />
            <dx:GridViewDataCheckColumn FieldName="PermiteCambioPrecio" Caption="Permite cambio de precio" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSMembrecias" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT Oid, Descripcion, Costo, FrecuenciaPago, CargoAutomatico, PermiteCambioPrecio FROM ClubMembresias WHERE OidClub = @OidClub ORDER BY Descripcion"
        InsertCommand="INSERT INTO ClubMembresias (OidClub, Descripcion, Costo, FrecuenciaPago, CargoAutomatico, PermiteCambioPrecio) VALUES (@OidClub, @Descripcion, @Costo, @FrecuenciaPago, @CargoAutomatico, @PermiteCambioPrecio)"
        UpdateCommand="UPDATE ClubMembresias SET Descripcion = @Descripcion, Costo = @Costo, FrecuenciaPago = @FrecuenciaPago, CargoAutomatico = @CargoAutomatico, PermiteCambioPrecio = @PermiteCambioPrecio WHERE Oid = @Oid AND OidClub = @OidClub">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSFrecuenciaPago" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT Oid, Descripcion FROM CatFrecuenciasPago ORDER BY Oid" />
    <dx:ASPxPopupControl ID="popupEliminarMembresia" runat="server" ClientInstanceName="popupEliminarMembresia" HeaderText="Eliminar membresía">
        <p>¿Deseas eliminar la membresía seleccionada? Si algún alumno la tiene, se deja de cobrar y se suspende a sus alumnos.</p>
        <dx:ASPxButton ID="btnEliminarmembresia" runat="server" Text="Eliminar" CssClass="btn btn-primary" OnClick="btnEliminarmembresia_Click" />
        <dx:ASPxButton ID="btnCancelarMembresia" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupEliminarMembresia.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
</asp:Content>
