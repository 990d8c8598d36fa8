<%@ Page Title="Alumnos con membresía" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Alumnos.aspx.cs" Inherits="Sistema_web.Membresias.Alumnos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Alumnos con membresía</h1>
    <dx:ASPxHiddenField ID="hiddenAlumno" runat="server" ClientInstanceName="hiddenAlumno" />
    <dx:ASPxGridView ID="gridAlumnosMembrecias" runat="server" ClientInstanceName="gridAlumnosMembrecias" DataSourceID="SqlDSAlumnosMembrecias" KeyFieldName="Oid"
        OnRowUpdating="gridAlumnosMembrecias_RowUpdating" OnStartRowEditing="gridAlumnosMembrecias_StartRowEditing" OnCellEditorInitialize="gridAlumnosMembrecias_CellEditorInitialize">
        <ClientSideEvents ToolbarItemClick="function(s, e) { var i = s.GetFocusedRowIndex();
            if (e.item.name == 'btnNuevo') return popupNuevo.Show();
            if (e.item.name == 'btnAplicarCargos') return popupPagar.Show();
            if (i &lt; 0) return; hiddenAlumno.Set('hiddenAlumno', s.GetRowKey(i));
            if (e.item.name == 'btnEliminar') popupEliminar.Show();
            if (e.item.name == 'btnSuspender') { popupSuspender.Show(); callBackSuspension.PerformCallback(''); }
            if (e.item.name == 'btnBaja') { popupBaja.Show(); callbackBaja.PerformCallback(''); } }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarMAlumnos">
                <Items>
                    <dx:GridViewToolbarItem Name="btnNuevo" Text="Nuevo" />
                    <dx:GridViewToolbarItem Name="btnEditar" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="btnEliminar" Text="Eliminar" />
                    <dx:GridViewToolbarItem Name="btnSuspender" Text="Suspender" />
                    <dx:GridViewToolbarItem Name="btnBaja" Text="Baja" />
                    <dx:GridViewToolbarItem Name="btnAplicarCargos" Text="Aplicar cargos automáticos" />
                    <dx:GridViewToolbarItem Name="ExportarExcel" Text="Exportar" Visible="false" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Alumno" Caption="Alumno" ReadOnly="true" />
            <dx:GridViewDataComboBoxColumn FieldName="OidMembresia" Caption="Membresía">
                <PropertiesComboBox DataSourceID="SqlDSMembrecias" ValueField="Oid" TextField="Descripcion" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataTextColumn FieldName="NumeroControlAsistencia" Caption="Núm. control" />
            <dx:GridViewDataSpinEditColumn FieldName="MontoDescuentoAutorizado" Caption="Descuento" />
            <dx:GridViewDataCheckColumn FieldName="Activo" Caption="Activo" />
            <dx:GridViewDataCheckColumn FieldName="Suspendido" Caption="Suspendido" />
            <dx:GridViewDataDateColumn FieldName="FechaSuspension" Caption="Fecha de suspensión" />
            <dx:GridViewDataTextColumn FieldName="MotivoSuspension" Caption="Motivo de suspensión" />
            <dx:GridViewDataCheckColumn FieldName="Baja" Caption="Baja" />
            <dx:GridViewDataDateColumn FieldName="FechaBaja" Caption="Fecha de baja" />
            <dx:GridViewDataTextColumn FieldName="MotivoBaja" Caption="Motivo de baja" />
            <dx:GridViewDataComboBoxColumn FieldName="UsuarioBaja" Caption="Baja por">
                <PropertiesComboBox DataSourceID="SqlDSUsuarios" ValueField="OIDUsuario" TextField="Correo" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataDateColumn FieldName="FechaUltimoCargo" Caption="Último cargo" ReadOnly="true" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSAlumnosMembrecias" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT ma.Oid, TRIM(COALESCE(a.Nombre, '') || ' ' || COALESCE(a.Apellidos, '')) AS Alumno, ma.OidMembresia, ma.NumeroControlAsistencia, ma.MontoDescuentoAutorizado, ma.Activo, ma.Suspendido, ma.FechaSuspension, ma.MotivoSuspension, ma.Baja, ma.FechaBaja, ma.MotivoBaja, ma.UsuarioBaja, ma.FechaUltimoCargo FROM ClubMembresiasAlumnos ma LEFT JOIN ClubAlumnos a ON a.OIDAlumnos = ma.OidAlumno WHERE ma.OidClub = @OidClub ORDER BY Alumno"
        UpdateCommand="UPDATE ClubMembresiasAlumnos SET OidMembresia = @OidMembresia, NumeroControlAsistencia = @NumeroControlAsistencia, MontoDescuentoAutorizado = @MontoDescuentoAutorizado, Activo = @Activo, Suspendido = @Suspendido, FechaSuspension = @FechaSuspension, MotivoSuspension = @MotivoSuspension, Baja = @Baja, FechaBaja = @FechaBaja, MotivoBaja = @MotivoBaja, UsuarioBaja = @UsuarioBaja WHERE Oid = @Oid AND OidClub = @OidClub">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSMembrecias" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT Oid, Descripcion FROM ClubMembresias WHERE OidClub = @OidClub ORDER BY Descripcion">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSAlumnosClub" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT OIDAlumnos, TRIM(COALESCE(Nombre, '') || ' ' || COALESCE(Apellidos, '')) AS Alumno FROM ClubAlumnos WHERE OidClub = @OidClub AND Activo = 1 ORDER BY Alumno">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSUsuarios" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT OIDUsuario, Correo FROM OpeUsuarios WHERE OIDEmpresa = @OIDEmpresa ORDER BY Correo">
        <SelectParameters><asp:SessionParameter Name="OIDEmpresa" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>

    <dx:ASPxPopupControl ID="popupNuevo" runat="server" ClientInstanceName="popupNuevo" HeaderText="Nuevo alumno con membresía">
        <label>Alumno</label> <dx:ASPxComboBox ID="ddlAlumnos" runat="server" CssClass="form-control" DataSourceID="SqlDSAlumnosClub" ValueField="OIDAlumnos" TextField="Alumno" />
        <label>Membresía</label> <dx:ASPxComboBox ID="ddlTipoMembrecia" runat="server" CssClass="form-control" DataSourceID="SqlDSMembrecias" ValueField="Oid" TextField="Descripcion" />
        <label>Número de control</label> <asp:TextBox ID="txtNumControl" runat="server" CssClass="form-control" />
        <label>Descuento autorizado</label> <asp:TextBox ID="txtDescuentoAutorizado" runat="server" CssClass="form-control" Text="0" />
        <label><asp:CheckBox ID="chkActivo" runat="server" Checked="true" /> Activo</label>
        <p><dx:ASPxButton ID="btnGuardarNuevo" runat="server" Text="Guardar" CssClass="btn btn-primary" OnClick="btnGuardarNuevo_Click" />
        <dx:ASPxButton ID="btnCancelarNuevo" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupNuevo.Hide(); return false;" UseSubmitBehavior="false" /></p>
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="popupEliminar" runat="server" ClientInstanceName="popupEliminar" HeaderText="Eliminar">
        <p>¿Deseas eliminar la membresía del alumno? Si tiene movimientos, se suspende.</p>
        <dx:ASPxButton ID="btnEliminarAlumno" runat="server" Text="Eliminar" CssClass="btn btn-primary" OnClick="btnEliminarAlumno_Click" />
        <dx:ASPxButton ID="btnCancelarEliminar" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupEliminar.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="popupSuspender" runat="server" ClientInstanceName="popupSuspender" HeaderText="Suspender">
        <dx:ASPxCallbackPanel ID="callBackSuspension" runat="server" ClientInstanceName="callBackSuspension" OnCallback="callBackSuspension_Callback">
            <label>Fecha</label> <asp:TextBox ID="txtFechaSuspension" runat="server" CssClass="form-control" ReadOnly="true" />
            <label>Usuario</label> <asp:TextBox ID="txtUsuarioSuspension" runat="server" CssClass="form-control" ReadOnly="true" />
            <label>Motivo</label> <asp:TextBox ID="txtMotivoSuspension" runat="server" CssClass="form-control" />
        </dx:ASPxCallbackPanel>
        <dx:ASPxButton ID="btnSuspender" runat="server" Text="Suspender" CssClass="btn btn-primary" OnClick="btnSuspender_Click" />
        <dx:ASPxButton ID="btnCancelarEdicion" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupSuspender.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="popupBaja" runat="server" ClientInstanceName="popupBaja" HeaderText="Baja">
        <dx:ASPxCallbackPanel ID="callbackBaja" runat="server" ClientInstanceName="callbackBaja" OnCallback="callbackBaja_Callback">
            <label>Fecha</label> <asp:TextBox ID="txtFechaBaja" runat="server" CssClass="form-control" ReadOnly="true" />
            <label>Usuario</label> <asp:TextBox ID="txtUsuarioBaja" runat="server" CssClass="form-control" ReadOnly="true" />
            <label>Motivo</label> <asp:TextBox ID="txtMotivoBaja" runat="server" CssClass="form-control" />
        </dx:ASPxCallbackPanel>
        <dx:ASPxButton ID="btnConfirmarBaja" runat="server" Text="Dar de baja" CssClass="btn btn-primary" OnClick="btnConfirmarBaja_Click" />
        <dx:ASPxButton ID="btnCancelarBaja" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupBaja.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="popupPagar" runat="server" ClientInstanceName="popupPagar" HeaderText="Cargos automáticos">
        <asp:Label ID="lblTxtMensaje" runat="server" Text="¿Aplicar ahora los cargos automáticos de las membresías?" />
        <p><asp:ImageButton ID="btnConfirmarPagar" runat="server" ImageUrl="~/Content/img/aplicar.png" AlternateText="Aplicar cargos" CssClass="btn btn-primary" OnClick="btnConfirmarPagar_Click" />
        <dx:ASPxButton ID="btnCancelarPagar" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupPagar.Hide(); return false;" UseSubmitBehavior="false" /></p>
    </dx:ASPxPopupControl>
</asp:Content>
