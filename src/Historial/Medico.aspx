<%@ Page Title="Historial médico" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Medico.aspx.cs" Inherits="Sistema_web.Historial.Medico" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Historial médico</h1>
    
    <dx:ASPxGridView ID="gridHistorialMedico" runat="server" ClientInstanceName="gridHistorialMedico" DataSourceID="SqlDSHistorialClinico" KeyFieldName="OIOHistorialMedico" OnRowInserting="gridHistorialMedico_RowInserting">
        <ClientSideEvents ToolbarItemClick="function(s, e) { if (e.item.name == 'Eliminar' &amp;&amp; s.GetFocusedRowIndex() >= 0) popupEliminar.Show(); }" />
        <Toolbars>
            <dx:GridViewToolbar Name="ToolHistorialMedico">
                <Items>
                    <dx:GridViewToolbarItem Name="Nuevo" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="Editar" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="Eliminar" Text="Eliminar" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataDateColumn FieldName="Fecha" Caption="Fecha" />
            <dx:GridViewDataComboBoxColumn FieldName="OidTipoAtencionClinica" Caption="Tipo">
                <PropertiesComboBox DataSourceID="SqlDSTipoHistorialMedico" ValueField="Oid" TextField="Descripcion" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataTextColumn FieldName="Descripcion" Caption="Descripción" />
            <dx:GridViewDataTextColumn FieldName="ResultadoDiagnostico" Caption="Diagnóstico" />
            <dx:GridViewDataTextColumn FieldName="CentroMedico" Caption="Centro médico" />
            <dx:GridViewDataTextColumn FieldName="MedicoQueAtendio" Caption="Médico" />
            <dx:GridViewDataTextColumn FieldName="Estatus" Caption="Estatus" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSHistorialClinico" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIOHistorialMedico, Fecha, OidTipoAtencionClinica, Descripcion, ResultadoDiagnostico, CentroMedico, MedicoQueAtendio, Estatus FROM ClubAlumnosHistorialMedico WHERE OidAlumno = @OIDAlumno ORDER BY Fecha DESC"
        InsertCommand="INSERT INTO ClubAlumnosHistorialMedico (OidAlumno, Fecha, OidTipoAtencionClinica, Descripcion, ResultadoDiagnostico, CentroMedico, MedicoQueAtendio, Estatus) VALUES (@OIDAlumno, @Fecha, @OidTipoAtencionClinica, @Descripcion, @ResultadoDiagnostico, @CentroMedico, @MedicoQueAtendio, @Estatus)"
        UpdateCommand="UPDATE ClubAlumnosHistorialMedico SET Fecha = @Fecha, OidTipoAtencionClinica = @OidTipoAtencionClinica, Descripcion = @Descripcion, ResultadoDiagnostico = @ResultadoDiagnostico, CentroMedico = @CentroMedico, MedicoQueAtendio = @MedicoQueAtendio, Estatus = @Estatus WHERE OIOHistorialMedico = @OIOHistorialMedico AND OidAlumno = @OIDAlumno"
        DeleteCommand="DELETE FROM ClubAlumnosHistorialMedico WHERE OIOHistorialMedico = @OIOHistorialMedico AND OidAlumno = @OIDAlumno">
        <SelectParameters><asp:SessionParameter Name="OIDAlumno" SessionField="OIDUsuario" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OIDAlumno" SessionField="OIDUsuario" Type="Int32" /></UpdateParameters>
        <DeleteParameters><asp:SessionParameter Name="OIDAlumno" SessionField="OIDUsuario" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSTipoHistorialMedico" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT Oid, Descripcion FROM CatTipoAtencionClinica ORDER BY Oid" />
    <dx:ASPxPopupControl ID="popupEliminar" runat="server" ClientInstanceName="popupEliminar" HeaderText="Eliminar">
        <p>¿Deseas eliminar el registro seleccionado?</p>
        <dx:ASPxButton ID="btnEliminarCursoAsignado" runat="server" Text="Eliminar" CssClass="btn btn-primary" OnClientClick="gridHistorialMedico.DeleteRow(gridHistorialMedico.GetFocusedRowIndex()); return false;" UseSubmitBehavior="false" />
        <dx:ASPxButton ID="btnCancelarCursoAsignado" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupEliminar.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
</asp:Content>
