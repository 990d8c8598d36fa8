<%@ Page Title="Historial deportivo" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Deportivo.aspx.cs" Inherits="Sistema_web.Historial.Deportivo" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Historial deportivo</h1>
    <dx:ASPxHiddenField ID="hiddenCursos" runat="server" ClientInstanceName="hiddenCursos" />
    <dx:ASPxGridView ID="gridHistorialDeportivoAlumno" runat="server" ClientInstanceName="gridHistorialDeportivoAlumno" DataSourceID="SqlDSHistorialDeportivoAlumno" KeyFieldName="OIOHistorialDeportivo" OnRowInserting="gridHistorialDeportivoAlumno_RowInserting">
        <ClientSideEvents ToolbarItemClick="function(s, e) { if (e.item.name == 'Eliminar' &amp;&amp; s.GetFocusedRowIndex() >= 0) popupEliminar.Show(); }" />
        <Toolbars>
            <dx:GridViewToolbar Name="ToolHistorialDeportivo">
                <Items>
                    <dx:GridViewToolbarItem Name="Nuevo" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="Editar" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="Eliminar" Text="Eliminar" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataDateColumn FieldName="Fecha" Caption="Fecha" />
            <dx:GridViewDataComboBoxColumn FieldName="OidTipoEvento" Caption="Tipo">
                <PropertiesComboBox DataSourceID="SqlDSTipoHistorialDeportivo" ValueField="Oid" TextField="Descripcion" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataTextColumn FieldName="Descripcion" Caption="Evento" />
            <dx:GridViewDataTextColumn FieldName="Entrenadores" Caption="Entrenadores" />
            <dx:GridViewDataTextColumn FieldName="Resultados" Caption="Resultados" />
            <dx:GridViewDataTextColumn FieldName="Comentarios" Caption="Comentarios" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSHistorialDeportivoAlumno" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIOHistorialDeportivo, Fecha, OidTipoEvento, Descripcion, Entrenadores, Resultados, Comentarios FROM ClubAlumnosHistorialDeportivo WHERE OidAlumno = @OIDAlumno ORDER BY Fecha DESC"
        InsertCommand="INSERT INTO ClubAlumnosHistorialDeportivo (OidAlumno, Fecha, OidTipoEvento, Descripcion, Entrenadores, Resultados, Comentarios) VALUES (@OIDAlumno, @Fecha, @OidTipoEvento, @Descripcion, @Entrenadores, @Resultados, @Comentarios)"
        UpdateCommand="UPDATE ClubAlumnosHistorialDeportivo SET Fecha = @Fecha, OidTipoEvento = @OidTipoEvento, Descripcion = @Descripcion, Entrenadores = @Entrenadores, Resultados = @Resultados, Comentarios = @Comentarios WHERE OIOHistorialDeportivo = @OIOHistorialDeportivo AND OidAlumno = @OIDAlumno"
        DeleteCommand="DELETE FROM ClubAlumnosHistorialDeportivo WHERE OIOHistorialDeportivo = @OIOHistorialDeportivo AND OidAlumno = @OIDAlumno">
        <SelectParameters><asp:SessionParameter Name="OIDAlumno" SessionField="OIDUsuario" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OIDAlumno" SessionField="OIDUsuario" Type="Int32" /></UpdateParameters>
        <DeleteParameters><asp:SessionParameter Name="OIDAlumno" SessionField="OIDUsuario" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSTipoHistorialDeportivo" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT Oid, Descripcion FROM CatTipoEventoDeportivo ORDER BY Oid" />
    <dx:ASPxPopupControl ID="popupEliminar" runat="server" ClientInstanceName="popupEliminar" HeaderText="Eliminar">
        <p>¿Deseas eliminar el registro seleccionado?</p>
        <dx:ASPxButton ID="btnEliminarCursoAsignado" runat="server" Text="Eliminar" CssClass="btn btn-primary" OnClientClick="gridHistorialDeportivoAlumno.DeleteRow(gridHistorialDeportivoAlumno.GetFocusedRowIndex()); return false;" UseSubmitBehavior="false" />
        <dx:ASPxButton ID="btnCancelarCursoAsignado" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupEliminar.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
</asp:Content>
