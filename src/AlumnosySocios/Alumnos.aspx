<%@ Page Title="Alumnos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Alumnos.aspx.cs" Inherits="Sistema_web.AlumnosySocios.Alumnos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Alumnos y socios</h1>
    <dx:ASPxHiddenField ID="hiddenAlumno" runat="server" ClientInstanceName="hiddenAlumno" />
    <dx:ASPxGridView ID="gridAlumno" runat="server" ClientInstanceName="gridAlumno" DataSourceID="SqlDSAlumno" KeyFieldName="OIDAlumnos"
        OnInitNewRow="gridAlumno_InitNewRow" OnRowInserting="gridAlumno_RowInserting" OnRowUpdating="gridAlumno_RowUpdating">
        <ClientSideEvents ToolbarItemClick="function(s, e) { var i = s.GetFocusedRowIndex(); if (i &lt; 0) return; hiddenAlumno.Set('OIDAlumno', s.GetRowKey(i));
            if (e.item.name == 'EliminarAlumno') popupEliminarAlumno.Show();
            if (e.item.name == 'btnSuspender') { popupSuspender.Show(); callBackSuspension.PerformCallback(''); }
            if (e.item.name == 'PadresTutoresAlumnos') { popupTutores.Show(); gridTutores.Refresh(); } }" />
        <Toolbars>
            <dx:GridViewToolbar Name="ToolAlumnos">
                <Items>
                    <dx:GridViewToolbarItem Name="NuevoAlumno" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="EditarAlumo" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="EliminarAlumno" Text="Eliminar" />
                    <dx:GridViewToolbarItem Name="PadresTutoresAlumnos" Text="Padres y tutores" />
                    <dx:GridViewToolbarItem Name="btnSuspender" Text="Suspender" />
                    <dx:GridViewToolbarItem Name="ExportarExcel" Text="Exportar" Visible="false" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="NIP" Caption="NIP" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="Nombre" Caption="Nombre" />
            <dx:GridViewDataTextColumn FieldName="Apellidos" Caption="Apellidos" />
            <dx:GridViewDataDateColumn FieldName="FechaNacimiento" Caption="Nacimiento" />
            <dx:GridViewDataTextColumn FieldName="CURP" Caption="CURP" />
            <dx:GridViewDataTextColumn FieldName="CorreoElectronico" Caption="Correo" />
            <dx:GridViewDataTextColumn FieldName="TelMovil" Caption="Teléfono" />
            <dx:GridViewDataComboBoxColumn FieldName="OidDisciplina" Caption="Disciplina">
                <PropertiesComboBox DataSourceID="SqlDSDisciplinas" ValueField="OIDDiciplinas" TextField="Nombre" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataComboBoxColumn FieldName="OidNivelDeIngreso" Caption="Nivel">
                <PropertiesComboBox DataSourceID="SqlDSNiveles" ValueField="Oid" TextField="Descripcion" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataDateColumn FieldName="FechaIngreso" Caption="Ingreso" />
            <dx:GridViewDataCheckColumn FieldName="Activo" Caption="Activo" ReadOnly="true" />
            <dx:GridViewDataCheckColumn FieldName="Suspendido" Caption="Suspendido" ReadOnly="true" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSAlumno" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIDAlumnos, NIP, Nombre, Apellidos, FechaNacimiento, CURP, CorreoElectronico, TelMovil, OidDisciplina, OidNivelDeIngreso, FechaIngreso, Activo, Suspendido FROM ClubAlumnos WHERE OidClub = @OidClub ORDER BY Nombre, Apellidos"
        InsertCommand="INSERT INTO ClubAlumnos (OidClub, Guid, NIP, Nombre, Apellidos, FechaNacimiento, CURP, CorreoElectronico, TelMovil, OidDisciplina, OidNivelDeIngreso, FechaIngreso, FechaRegistro, OIDTipoAlumno, Activo, Suspendido) VALUES (@OidClub, @Guid, @NIP, @Nombre, @Apellidos, @FechaNacimiento, @CURP, @CorreoElectronico, @TelMovil, @OidDisciplina, @OidNivelDeIngreso, @FechaIngreso, @FechaRegistro, @OIDTipoAlumno, @Activo, @Suspendido)"
        UpdateCommand="UPDATE ClubAlumnos SET Nombre = @Nombre, Apellidos = @Apellidos, FechaNacimiento = @FechaNacimiento, CURP = @CURP, CorreoElectronico = @CorreoElectronico, TelMovil = @TelMovil, OidDisciplina = @OidDisciplina, OidNivelDeIngreso = @OidNivelDeIngreso, FechaIngreso = @FechaIngreso WHERE OIDAlumnos = @OIDAlumnos AND OidClub = @OidClub"
        DeleteCommand="DELETE FROM ClubAlumnos WHERE OIDAlumnos = @OIDAlumnos AND OidClub = @OidClub">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
        <DeleteParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSDisciplinas" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT OIDDiciplinas, Nombre FROM CatDisciplinas WHERE Estatus = 1 ORDER BY Nombre" />
    <asp:SqlDataSource ID="SqlDSNiveles" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT Oid, Descripcion FROM CatDisciplinasNiveles WHERE Activo = 1 ORDER BY OidDisciplina, Nivel" />

    <dx:ASPxPopupControl ID="popupEliminarAlumno" runat="server" ClientInstanceName="popupEliminarAlumno" HeaderText="Eliminar alumno">
        <p>¿Deseas eliminar el alumno seleccionado?</p>
        <input type="button" class="btn btn-primary" value="Eliminar" onclick="gridAlumno.DeleteRow(gridAlumno.GetFocusedRowIndex());" />
        <input type="button" class="btn btn-cancelar" value="Cancelar" onclick="popupEliminarAlumno.Hide();" />
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="popupSuspender" runat="server" ClientInstanceName="popupSuspender" HeaderText="Suspender alumno">
        <dx:ASPxCallbackPanel ID="callBackSuspension" runat="server" ClientInstanceName="callBackSuspension" OnCallback="callBackSuspension_Callback">
            <label>Fecha</label> <asp:TextBox ID="txtFechaSuspension" runat="server" CssClass="form-control" ReadOnly="true" />
            <label>Motivo</label> <asp:TextBox ID="txtMotivoSuspension" runat="server" CssClass="form-control" TextMode="MultiLine" />
        </dx:ASPxCallbackPanel>
        <dx:ASPxButton ID="btnSuspender" runat="server" Text="Suspender" CssClass="btn btn-primary" OnClick="btnSuspender_Click" />
        <dx:ASPxButton ID="btnCancelarEdicion" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupSuspender.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="popupTutores" runat="server" ClientInstanceName="popupTutores" HeaderText="Padres y tutores">
        <dx:ASPxGridView ID="gridTutores" runat="server" ClientInstanceName="gridTutores" DataSourceID="SqlDSTutores" KeyFieldName="OIDTutor" OnRowInserting="gridTutores_RowInserting">
            <ClientSideEvents ToolbarItemClick="function(s, e) { if (e.item.name == 'EliminarTutor' &amp;&amp; s.GetFocusedRowIndex() >= 0) popupEliminarTutor.Show(); }" />
            <Toolbars>
                <dx:GridViewToolbar Name="ToolTutores">
                    <Items>
                        <dx:GridViewToolbarItem Name="NuevoTutor" Text="Nuevo" Command="New" />
                        <dx:GridViewToolbarItem Name="EditarTutor" Text="Editar" Command="Edit" />
                        <dx:GridViewToolbarItem Name="EliminarTutor" Text="Eliminar" />
                    </Items>
                </dx:GridViewToolbar>
            </Toolbars>
            <Columns>
                <dx:GridViewDataTextColumn FieldName="Nombre" Caption="Nombre" />
                <dx:GridViewDataTextColumn FieldName="Parentesco" Caption="Parentesco" />
                <dx:GridViewDataTextColumn FieldName="TelMovil" Caption="Teléfono" />
                <dx:GridViewDataTextColumn FieldName="CorreoElectronico" Caption="Correo" />
            </Columns>
        </dx:ASPxGridView>
        <input type="button" class="btn btn-cancelar" value="Cerrar" onclick="popupTutores.Hide();" />
    </dx:ASPxPopupControl>
    <asp:SqlDataSource ID="SqlDSTutores" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIDTutor, Nombre, Parentesco, TelMovil, CorreoElectronico FROM ClubAlumnosTutores WHERE OIDEmpresa = @OIDEmpresa AND OIDAlumno = @OIDAlumno ORDER BY Nombre"
        InsertCommand="INSERT INTO ClubAlumnosTutores (OIDEmpresa, OIDAlumno, Nombre, Parentesco, TelMovil, CorreoElectronico) VALUES (@OIDEmpresa, @OIDAlumno, @Nombre, @Parentesco, @TelMovil, @CorreoElectronico)"
        UpdateCommand="UPDATE ClubAlumnosTutores SET Nombre = @Nombre, Parentesco = @Parentesco, TelMovil = @TelMovil, CorreoElectronico = @CorreoElectronico WHERE OIDTutor = @OIDTutor AND OIDEmpresa = @OIDEmpresa"
        DeleteCommand="DELETE FROM ClubAlumnosTutores WHERE OIDTutor = @OIDTutor AND OIDEmpresa = @OIDEmpresa">
        <SelectParameters>
            <asp:SessionParameter Name="OIDEmpresa" SessionField="OIDEmpresa" Type="Int32" />
            <asp:ControlParameter Name="OIDAlumno" ControlID="hiddenAlumno" PropertyName="[OIDAlumno]" Type="Int32" />
        </SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OIDEmpresa" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
        <DeleteParameters><asp:SessionParameter Name="OIDEmpresa" SessionField="OIDEmpresa" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupEliminarTutor" runat="server" ClientInstanceName="popupEliminarTutor" HeaderText="Eliminar tutor">
        <p>¿Deseas eliminar el tutor seleccionado?</p>
        <input type="button" class="btn btn-primary" value="Eliminar" onclick="gridTutores.DeleteRow(gridTutores.GetFocusedRowIndex());" />
        <input type="button" class="btn btn-cancelar" value="Cancelar" onclick="popupEliminarTutor.Hide();" />
    </dx:ASPxPopupControl>
</asp:Content>
