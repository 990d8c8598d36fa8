<%@ Page Title="Centros de entrenamiento" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Centros_de_Entrenamiento.aspx.cs" Inherits="Sistema_web.Configuracion.Centros_de_Entrenamiento" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Centros de entrenamiento</h1>
    <dx:ASPxHiddenField ID="hiddenCentroEntrenamiento" runat="server" ClientInstanceName="hiddenCentroEntrenamiento" />
    <dx:ASPxGridView ID="gridCentrosDeTrabajo" runat="server" ClientInstanceName="gridCentrosDeTrabajo" DataSourceID="SqlDSCentrosTrabajo" KeyFieldName="Oid"
        OnRowInserting="gridCentrosDeTrabajo_RowInserting">
        <ClientSideEvents ToolbarItemClick="function(s, e) { if (e.item.name == 'Eliminar' &amp;&amp; s.GetFocusedRowIndex() >= 0) { hiddenCentroEntrenamiento.Set('Oid', s.GetRowKey(s.GetFocusedRowIndex())); PopupEliminarCentrosEntrenamiento.Show(); } }" />
        <Toolbars>
            <dx:GridViewToolbar Name="ToolCentrosEntrenamiento">
                <Items>
                    <dx:GridViewToolbarItem Name="Nuevo" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="Editar" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="Eliminar" Text="Eliminar" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Descripcion" Caption="Centro" />
            <dx:GridViewDataTextColumn FieldName="DescripcionInstalaciones" Caption="Instalaciones" />
            <dx:GridViewDataTextColumn FieldName="Domicilio" Caption="Domicilio" />
            <dx:GridViewDataTextColumn FieldName="Colonia" Caption="Colonia" />
            <dx:GridViewDataTextColumn FieldName="Ciudad" Caption="Ciudad" />
            <dx:GridViewDataTextColumn FieldName="Estado" Caption="Estado" />
            <dx:GridViewDataTextColumn FieldName="TelFijo" Caption="Teléfono fijo" />
            <dx:GridViewDataTextColumn FieldName="TelMovil" Caption="Teléfono móvil" />
            <dx:GridViewDataCheckColumn FieldName="Activo" Caption="Activo" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSCentrosTrabajo" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT Oid, Descripcion, DescripcionInstalaciones, Domicilio, Colonia, Ciudad, Estado, TelFijo, TelMovil, Activo FROM ClubClubsCentrosEntrenamiento WHERE OidClub = @OidClub ORDER BY Descripcion"
        InsertCommand="INSERT INTO ClubClubsCentrosEntrenamiento (OidClub, Descripcion, DescripcionInstalaciones, Domicilio, Colonia, Ciudad, Estado, TelFijo, TelMovil, Activo) VALUES (@OidClub, @Descripcion, @DescripcionInstalaciones, @Domicilio, @Colonia, @Ciudad, @Estado, @TelFijo, @TelMovil, @Activo)"
        UpdateCommand="UPDATE ClubClubsCentrosEntrenamiento SET Descripcion = @Descripcion, DescripcionInstalaciones = @DescripcionInstalaciones, Domicilio = @Domicilio, Colonia = @Colonia, Ciudad = @Ciudad, Estado = @Estado, TelFijo = @TelFijo, TelMovil = @TelMovil, Activo = @Activo WHERE Oid = @Oid AND OidClub = @OidClub">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="PopupEliminarCentrosEntrenamiento" runat="server" ClientInstanceName="PopupEliminarCentrosEntrenamiento" HeaderText="Eliminar centro de entrenamiento">
        <p>¿Deseas eliminar el centro de entrenamiento seleccionado?</p>
        <dx:ASPxButton ID="btnEliminarCentro" runat="server" Text="Eliminar" CssClass="btn btn-primary" OnClick="btnEliminarCentro_Click" />
        <dx:ASPxButton ID="btnCerrarEliminar" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="PopupEliminarCentrosEntrenamiento.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
</asp:Content>
