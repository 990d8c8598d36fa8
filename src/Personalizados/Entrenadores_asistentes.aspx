<%@ Page Title="Entrenadores y asistentes" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Entrenadores_asistentes.aspx.cs" Inherits="Sistema_web.Personalizados.Entrenadores_asistentes" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Entrenadores y asistentes</h1>
    <dx:ASPxHiddenField ID="hiddenEntrenador" runat="server" ClientInstanceName="hiddenEntrenador" />
    <dx:ASPxGridView ID="gridEntrenadores" runat="server" ClientInstanceName="gridEntrenadores" DataSourceID="SqlDSEntrenadores" KeyFieldName="Oid"
        OnInitNewRow="gridEntrenadores_InitNewRow1" OnRowInserting="gridEntrenadores_RowInserting" OnRowUpdating="gridEntrenadores_RowUpdating">
        <ClientSideEvents ToolbarItemClick="function(s, e) { var i = s.GetFocusedRowIndex(); if (i &lt; 0) return; hiddenEntrenador.Set('OIDUsuario', s.GetRowKey(i));
            if (e.item.name == 'btnEliminar') popupEliminar.Show();
            if (e.item.name == 'btnDatosGenerales') { popupDatosGenerales.Show(); callBackDatosGenerales.PerformCallback(''); }
            if (e.item.name == 'btnHorarios') { popupHorarios.Show(); gridHorarios.Refresh(); } }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarEntrenadores">
                <Items>
                    <dx:GridViewToolbarItem Name="btnNuevo" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="btnEditar" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="btnEliminar" Text="Desactivar" />
                    <dx:GridViewToolbarItem Name="btnDatosGenerales" Text="Datos personales" />
                    <dx:GridViewToolbarItem Name="btnHorarios" Text="Horarios" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Nombre" Caption="Nombre" />
            <dx:GridViewDataTextColumn FieldName="CorreoElectronico" Caption="Correo" />
            <dx:GridViewDataTextColumn FieldName="TelMovil" Caption="Teléfono" />
            <dx:GridViewDataSpinEditColumn FieldName="NIP" Caption="NIP" />
            <dx:GridViewDataTextColumn FieldName="Password" Caption="Contraseña" Visible="false" />
            <dx:GridViewDataSpinEditColumn FieldName="NumeroControlAsistencia" Caption="Núm. control" />
            <dx:GridViewDataDateColumn FieldName="FechaIngreso" Caption="Ingreso" />
            <dx:GridViewDataCheckColumn FieldName="InstructorDeAcademia" Caption="Academia" />
            <dx:GridViewDataCheckColumn FieldName="InstructorDePersonalizado" Caption="Personalizado" />
            <dx:GridViewDataCheckColumn FieldName="Activo" Caption="Activo" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSEntrenadores" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT Oid, Nombre, CorreoElectronico, TelMovil, NIP, Password, NumeroControlAsistencia, FechaIngreso, InstructorDeAcademia, InstructorDePersonalizado, Activo FROM ClubEntrenadores WHERE OidCLub = @OIDEmpresa ORDER BY Nombre"
        InsertCommand="INSERT INTO ClubEntrenadores (OidCLub, Nombre, CorreoElectronico, TelMovil, NIP, Password, NumeroControlAsistencia, FechaIngreso, FechaRegistro, InstructorDeAcademia, InstructorDePersonalizado, Activo) VALUES (@OIDEmpresa, @Nombre, @CorreoElectronico, @TelMovil, @NIP, @Password, @NumeroControlAsistencia, @FechaIngreso, @FechaRegistro, @InstructorDeAcademia, @InstructorDePersonalizado, @Activo)"
        UpdateCommand="UPDATE ClubEntrenadores SET Nombre = @Nombre, CorreoElectronico = @CorreoElectronico, TelMovil = @TelMovil, NIP = @NIP, Password = @Password, NumeroControlAsistencia = @NumeroControlAsistencia, FechaIngreso = @FechaIngreso, InstructorDeAcademia = @InstructorDeAcademia, InstructorDePersonalizado = @InstructorDePersonalizado, Activo = @Activo WHERE Oid = @Oid AND OidCLub = @OIDEmpresa">
        <SelectParameters><asp:SessionParameter Name="OIDEmpresa" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OIDEmpresa" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupEliminar" runat="server" ClientInstanceName="popupEliminar" HeaderText="Desactivar">
        <p>¿Deseas desactivar el horario del entrenador seleccionado?</p>
        <dx:ASPxButton ID="btnEliminar" runat="server" Text="Desactivar" CssClass="btn btn-primary" OnClick="btnEliminar_Click" />
        <dx:ASPxButton ID="btnCancelar" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupEliminar.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
    <dx:ASPxPopupControl ID="popupDatosGenerales" runat="server" ClientInstanceName="popupDatosGenerales" HeaderText="Datos personales">
        <dx:ASPxCallbackPanel ID="callBackDatosGenerales" runat="server" ClientInstanceName="callBackDatosGenerales" OnCallback="callBackDatosGenerales_Callback">
            <label>Experiencia laboral</label> <asp:TextBox ID="txtExperienciaLaboral" runat="server" CssClass="form-control" TextMode="MultiLine" />
            <label>Formación académica</label> <asp:TextBox ID="txtFormacionAcademica" runat="server" CssClass="form-control" TextMode="MultiLine" />
            <label>Principales logros</label> <asp:TextBox ID="txtPrincipalesLogros" runat="server" CssClass="form-control" TextMode="MultiLine" />
            <label>Valores personales</label> <asp:TextBox ID="txtValoresPersonales" runat="server" CssClass="form-control" TextMode="MultiLine" />
        </dx:ASPxCallbackPanel>
        <dx:ASPxButton ID="btnGuardar" runat="server" Text="Guardar" CssClass="btn btn-primary" OnClick="btnGuardar_Click" />
        <input type="button" class="btn btn-cancelar" value="Cerrar" onclick="popupDatosGenerales.Hide();" />
    </dx:ASPxPopupControl>
    <dx:ASPxPopupControl ID="popupHorarios" runat="server" ClientInstanceName="popupHorarios" HeaderText="Horarios">
        <dx:ASPxGridView ID="gridHorarios" runat="server" ClientInstanceName="gridHorarios" DataSourceID="SqlDSHorarios" KeyFieldName="Oid"
            OnInitNewRow="gridHorarios_InitNewRow" OnRowInserting="gridHorarios_RowInserting" OnCellEditorInitialize="gridHorarios_CellEditorInitialize"
            OnCustomUnboundColumnData="gridHorarios_CustomUnboundColumnData" OnParseValue="gridHorarios_ParseValue" OnStartRowEditing="gridHorarios_StartRowEditing">
            <ClientSideEvents ToolbarItemClick="function(s, e) { if (e.item.name == 'btnEliminarHorario') s.DeleteRow(s.GetFocusedRowIndex()); }" />
            <Toolbars>
                <dx:GridViewToolbar Name="toolbarHorarios">
                    <Items>
                        <dx:GridViewToolbarItem Name="btnNuevoHorario" Text="Nuevo" Command="New" />
                        <dx:GridViewToolbarItem Name="btnEditarHorario" Text="Editar" Command="Edit" />
                        <dx:GridViewToolbarItem Name="btnEliminarHorario" Text="Eliminar" />
                    </Items>
                </dx:GridViewToolbar>
            </Toolbars>
            <Columns>
                <dx:GridViewDataComboBoxColumn FieldName="Dia" Caption="Día">
                    <PropertiesComboBox DataSourceID="SqlDSDias" ValueField="Dia" TextField="Nombre" />
                </dx:GridViewDataComboBoxColumn>
                <dx:GridViewDataTimeEditColumn FieldName="HoraInicio" Caption="Inicio" />
                <dx:GridViewDataTimeEditColumn FieldName="HoraFinal" Caption="Fin" />
                <dx:GridViewDataTextColumn FieldName="TipoEntrenamiento" Caption="Tipo" />
                <dx:GridViewDataTextColumn FieldName="Descripcion" Caption="Descripción" />
                <dx:GridViewDataCheckColumn FieldName="Activo" Caption="Activo" />
            </Columns>
        </dx:ASPxGridView>
        <input type="button" class="btn btn-cancelar" value="Cerrar" onclick="popupHorarios.Hide();" />
    </dx:ASPxPopupControl>
    <asp:SqlDataSource ID="SqlDSHorarios" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT Oid, Dia, HoraInicio, HoraFinal, TipoEntrenamiento, Descripcion, Activo FROM ClubEntrenadoresHorarios WHERE OidEntrenador = @OidEntrenador AND OidCentroEntrenamiento = @OidCentroEntrenamiento ORDER BY Dia, HoraInicio"
        InsertCommand="INSERT INTO ClubEntrenadoresHorarios (OidEntrenador, OidCentroEntrenamiento, Dia, HoraInicio, HoraFinal, TipoEntrenamiento, Descripcion, Activo) VALUES (@OidEntrenador, @OidCentroEntrenamiento, @Dia, @HoraInicio, @HoraFinal, @TipoEntrenamiento, @Descripcion, @Activo)"
        UpdateCommand="UPDATE ClubEntrenadoresHorarios SET Dia = @Dia, HoraInicio = @HoraInicio, HoraFinal = @HoraFinal, TipoEntrenamiento = @TipoEntrenamiento, Descripcion = @Descripcion, Activo = @Activo WHERE Oid = @Oid AND OidCentroEntrenamiento = @OidCentroEntrenamiento"
        DeleteCommand="DELETE FROM ClubEntrenadoresHorarios WHERE Oid = @Oid AND OidCentroEntrenamiento = @OidCentroEntrenamiento">
        <SelectParameters>
            <asp:ControlParameter Name="OidEntrenador" ControlID="hiddenEntrenador" PropertyName="[OIDUsuario]" Type="Int32" />
            <asp:SessionParameter Name="OidCentroEntrenamiento" SessionField="OIDEmpresa" Type="Int32" />
        </SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OidCentroEntrenamiento" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
        <DeleteParameters><asp:SessionParameter Name="OidCentroEntrenamiento" SessionField="OIDEmpresa" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSDias" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT 1 AS Dia, 'Lunes' AS Nombre UNION ALL SELECT 2, 'Martes' UNION ALL SELECT 3, 'Miércoles' UNION ALL SELECT 4, 'Jueves' UNION ALL SELECT 5, 'Viernes' UNION ALL SELECT 6, 'Sábado' UNION ALL SELECT 7, 'Domingo'" />
</asp:Content>
