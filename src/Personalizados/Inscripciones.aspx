<%@ Page Title="Inscripciones a entrenamientos personalizados" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Inscripciones.aspx.cs" Inherits="Sistema_web.Personalizados.Inscripciones" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Inscripciones a entrenamientos personalizados</h1>
    <dx:ASPxHiddenField ID="hiddenInscripcion" runat="server" ClientInstanceName="hiddenInscripcion" />
    <dx:ASPxHiddenField ID="hiddenEntrenador" runat="server" ClientInstanceName="hiddenEntrenador" />
    <dx:ASPxGridView ID="gridAlumnosPersonalizados" runat="server" ClientInstanceName="gridAlumnosPersonalizados" DataSourceID="SqlDSAlumnosPersonalizados" KeyFieldName="Oid"
        OnInitNewRow="gridAlumnosPersonalizados_InitNewRow" OnRowInserting="gridAlumnosPersonalizados_RowInserting" OnRowUpdating="gridAlumnosPersonalizados_RowUpdating">
        <ClientSideEvents ToolbarItemClick="function(s, e) { var i = s.GetFocusedRowIndex(); if (i &lt; 0) return;
            if (e.item.name == 'btnEliminar') popupEliminarAlumnoPersonalizado.Show();
            if (e.item.name == 'btnHorarios') s.GetRowValues(i, 'OidPersonalizado;OidAlumno', function(v) { hiddenInscripcion.Set('hiddenInscripcion', v[0]); hiddenEntrenador.Set('hiddenEntrenador', s.GetRowKey(i)); document.getElementById('linkHorario').href = 'Horarios.aspx?E=' + v[0] + '&amp;A=' + v[1] + '&amp;EA=' + s.GetRowKey(i); popupSeleccionEntrenadorH.Show(); callbackEntrenadores.PerformCallback(''); }); }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarEntrenadores">
                <Items>
                    <dx:GridViewToolbarItem Name="btnNuevo" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="btnEditar" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="btnEliminar" Text="Eliminar" />
                    <dx:GridViewToolbarItem Name="btnHorarios" Text="Horarios" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataComboBoxColumn FieldName="OidAlumno" Caption="Alumno">
                <PropertiesComboBox DataSourceID="SqlDSAlumnos" ValueField="OIDAlumnos" TextField="Alumno" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataComboBoxColumn FieldName="OidPersonalizado" Caption="Entrenamiento">
                <PropertiesComboBox DataSourceID="SqlDSPersonalizados" ValueField="Oid" TextField="Nombre" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataTextColumn FieldName="Entrenador" Caption="Entrenador" ReadOnly="true" />
            <dx:GridViewDataSpinEditColumn FieldName="NumeroControlAsistencua" Caption="Núm. control" />
            <dx:GridViewDataDateColumn FieldName="FechaAlta" Caption="Alta" />
            <dx:GridViewDataSpinEditColumn FieldName="MontoDescuentoAutorizado" Caption="Descuento" />
            <dx:GridViewDataCheckColumn FieldName="Activo" Caption="Activo" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSAlumnosPersonalizados" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT pa.Oid, pa.OidAlumno, pa.OidPersonalizado, e.Nombre AS Entrenador, pa.NumeroControlAsistencua, pa.FechaAlta, pa.MontoDescuentoAutorizado, pa.Activo FROM ClubPersonalizadosAlumnos pa LEFT JOIN ClubEntrenadores e ON e.Oid = pa.OidEntrenador WHERE pa.OidClub = @OidClub ORDER BY pa.Oid"
        InsertCommand="INSERT INTO ClubPersonalizadosAlumnos (OidClub, OidAlumno, OidPersonalizado, NumeroControlAsistencua, FechaRegistro, FechaAlta, MontoDescuentoAutorizado, Activo) VALUES (@OidClub, @OidAlumno, @OidPersonalizado, @NumeroControlAsistencua, @FechaRegistro, @FechaAlta, @MontoDescuentoAutorizado, @Activo)"
        UpdateCommand="UPDATE ClubPersonalizadosAlumnos SET OidAlumno = @OidAlumno, OidPersonalizado = @OidPersonalizado, NumeroControlAsistencua = @NumeroControlAsistencua, FechaAlta = @FechaAlta, MontoDescuentoAutorizado = @MontoDescuentoAutorizado, Activo = @Activo WHERE Oid = @Oid AND OidClub = @OidClub">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSPersonalizados" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT Oid, Nombre FROM ClubPersonalizados WHERE OidClub = @OidClub AND Activo = 1 ORDER BY Nombre">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSAlumnos" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT OIDAlumnos, TRIM(COALESCE(Nombre, '') || ' ' || COALESCE(Apellidos, '')) AS Alumno FROM ClubAlumnos WHERE OidClub = @OidClub ORDER BY Alumno">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupEliminarAlumnoPersonalizado" runat="server" ClientInstanceName="popupEliminarAlumnoPersonalizado" HeaderText="Eliminar">
        <p>¿Deseas eliminar la inscripción seleccionada?</p>
        <dx:ASPxButton ID="btnEliminarAlumnoPersonalizado" runat="server" Text="Eliminar" CssClass="btn btn-primary" OnClick="btnEliminarAlumnoPersonalizado_Click" />
        <input type="button" class="btn btn-cancelar" value="Cancelar" onclick="popupEliminarAlumnoPersonalizado.Hide();" />
    </dx:ASPxPopupControl>
    <dx:ASPxPopupControl ID="popupSeleccionEntrenadorH" runat="server" ClientInstanceName="popupSeleccionEntrenadorH" HeaderText="Entrenadores del entrenamiento">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <dx:ASPxCallbackPanel ID="callbackEntrenadores" runat="server" ClientInstanceName="callbackEntrenadores" OnCallback="callbackEntrenadores_Callback">
            <asp:UpdatePanel ID="UpdatePanel1" runat="server" OnUnload="UpdatePanel1_Unload">
                <ContentTemplate>
                    <label>Entrenador</label>
                    <asp:DropDownList ID="ddlEntrenadores" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlEntrenadores_SelectedIndexChanged" OnTextChanged="ddlEntrenadores_TextChanged" />
                    <label>Fecha</label>
                    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" CssClass="form-control" OnCalendarCustomDisabledDate="ASPxDateEdit1_CalendarCustomDisabledDate" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </dx:ASPxCallbackPanel>
        <p><a id="linkHorario" class="btn btn-primary" href="#">Reservar horario</a>
        <input type="button" class="btn btn-cancelar" value="Cerrar" onclick="popupSeleccionEntrenadorH.Hide();" /></p>
    </dx:ASPxPopupControl>
</asp:Content>
