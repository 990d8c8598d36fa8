<%@ Page Title="Gastos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Gastos.aspx.cs" Inherits="Sistema_web.Gastos.Gastos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Gastos</h1>
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" ClientInstanceName="LoadingPanel" />
    <dx:ASPxHiddenField ID="hiddenGastos" runat="server" ClientInstanceName="hiddenGastos" />
    <dx:ASPxGridView ID="gridGastos" runat="server" ClientInstanceName="gridGastos" DataSourceID="SqlDSGastos" KeyFieldName="OIDGasto"
        OnInitNewRow="gridGastos_InitNewRow" OnRowInserting="gridGastos_RowInserting">
        <ClientSideEvents ToolbarItemClick="function(s, e) { if (e.item.name == 'Eliminar' &amp;&amp; s.GetFocusedRowIndex() >= 0) { hiddenGastos.Set('hiddenGastos', s.GetRowKey(s.GetFocusedRowIndex())); popupEliminar.Show(); } }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarGastos">
                <Items>
                    <dx:GridViewToolbarItem Name="Nuevo" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="Editar" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="Eliminar" Text="Eliminar" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Folio" Caption="Folio" ReadOnly="true" />
            <dx:GridViewDataDateColumn FieldName="FechaGasto" Caption="Fecha" />
            <dx:GridViewDataComboBoxColumn FieldName="OIDTipoGasto" Caption="Tipo de gasto">
                <PropertiesComboBox DataSourceID="SqlDSTipoGastos" ValueField="OIDTipoGasto" TextField="Descripcion" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataTextColumn FieldName="Descripcion" Caption="Descripción" />
            <dx:GridViewDataSpinEditColumn FieldName="Importe" Caption="Importe" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSGastos" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIDGasto, Folio, FechaGasto, OIDTipoGasto, Descripcion, Importe FROM ClubGastos WHERE OIDClub = @OIDClub ORDER BY Folio"
        InsertCommand="INSERT INTO ClubGastos (OIDClub, OIDUsuario, FechaGasto, Folio, Descripcion, OIDTipoGasto, Importe) VALUES (@OIDClub, @OIDUsuario, @FechaGasto, @Folio, @Descripcion, @OIDTipoGasto, @Importe)"
        UpdateCommand="UPDATE ClubGastos SET FechaGasto = @FechaGasto, Descripcion = @Descripcion, OIDTipoGasto = @OIDTipoGasto, Importe = @Importe WHERE OIDGasto = @OIDGasto AND OIDClub = @OIDClub">
        <SelectParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSTipoGastos" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIDTipoGasto, Descripcion FROM CATTipoGasto WHERE OIDClub = @OIDClub ORDER BY Descripcion">
        <SelectParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupEliminar" runat="server" ClientInstanceName="popupEliminar" HeaderText="Eliminar gasto">
        <p>¿Deseas eliminar el gasto seleccionado?</p>
        <dx:ASPxButton ID="btnEliminarGasto" runat="server" Text="Eliminar" CssClass="btn btn-primary" OnClick="btnEliminarGasto_Click" />
        <dx:ASPxButton ID="btnCancelarGasto" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupEliminar.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
</asp:Content>
