<%@ Page Title="Tipos de gasto" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Gastos_tipo.aspx.cs" Inherits="Sistema_web.Gastos.Gastos_tipo" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Tipos de gasto</h1>
    <dx:ASPxHiddenField ID="hiddenTipoGastos" runat="server" ClientInstanceName="hiddenTipoGastos" />
    <dx:ASPxGridView ID="gridGastosTipo" runat="server" ClientInstanceName="gridGastosTipo" DataSourceID="SqlDSTipoGastos" KeyFieldName="OIDTipoGasto"
        OnRowInserting="gridGastosTipo_RowInserting">
        <ClientSideEvents ToolbarItemClick="function(s, e) { if (e.item.name == 'EliminarTipo' &amp;&amp; s.GetFocusedRowIndex() >= 0) { hiddenTipoGastos.Set('hiddenTipoGastos', s.GetRowKey(s.GetFocusedRowIndex())); popupEliminar.Show(); } }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarGastos">
                <Items>
                    <dx:GridViewToolbarItem Name="NuevoTipo" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="EditarTipo" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="EliminarTipo" Text="Eliminar" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Descripcion" Caption="Descripción" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSTipoGastos" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIDTipoGasto, Descripcion FROM CATTipoGasto WHERE OIDClub = @OIDClub ORDER BY Descripcion"
        InsertCommand="INSERT INTO CATTipoGasto (OIDClub, Descripcion) VALUES (@OIDClub, @Descripcion)"
        UpdateCommand="UPDATE CATTipoGasto SET Descripcion = @Descripcion WHERE OIDTipoGasto = @OIDTipoGasto AND OIDClub = @OIDClub">
        <SelectParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupEliminar" runat="server" ClientInstanceName="popupEliminar" HeaderText="Eliminar tipo de gasto">
        <p>¿Deseas eliminar el tipo de gasto seleccionado? Un tipo que algún gasto usa no se elimina.</p>
        <dx:ASPxButton ID="btnEliminarTipoGasto" runat="server" Text="Eliminar" CssClass="btn btn-primary" OnClick="btnEliminarTipoGasto_Click" />
        <dx:ASPxButton ID="btnCancelar" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupEliminar.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
</asp:Content>
