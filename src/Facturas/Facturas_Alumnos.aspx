<%@ Page Title="Comprobantes de pago de alumnos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Facturas_Alumnos.aspx.cs" Inherits="Sistema_web.Facturas.Facturas_Alumnos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Comprobantes de pago de alumnos</h1>
    <dx:ASPxHiddenField ID="hiddenPago" runat="server" ClientInstanceName="hiddenPago" />
    <dx:ASPxGridView ID="gridPagosAlumnos" runat="server" ClientInstanceName="gridPagosAlumnos" DataSourceID="SqlDPagosAlumnos" KeyFieldName="OIDCargoAbono">
        <ClientSideEvents ToolbarItemClick="function(s, e) { var i = s.GetFocusedRowIndex(); if (i &lt; 0) return; hiddenPago.Set('hiddenPago', s.GetRowKey(i));
            if (e.item.name == 'Comprobante') popupComprobante.Show();
            if (e.item.name == 'Imprimir') popupImprimir.Show();
            if (e.item.name == 'Correo') popupCorreo.Show(); }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarComprobantes">
                <Items>
                    <dx:GridViewToolbarItem Name="Comprobante" Text="Subir comprobante" />
                    <dx:GridViewToolbarItem Name="Imprimir" Text="Estado de cuenta" />
                    <dx:GridViewToolbarItem Name="Correo" Text="Enviar por correo" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Alumno" Caption="Alumno" />
            <dx:GridViewDataDateColumn FieldName="Fecha" Caption="Fecha" />
            <dx:GridViewDataTextColumn FieldName="Concepto" Caption="Concepto" />
            <dx:GridViewDataSpinEditColumn FieldName="Importe" Caption="Importe" />
            <dx:GridViewDataCheckColumn FieldName="PagoVerificado" Caption="Pagado" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDPagosAlumnos" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT m.OIDCargoAbono, TRIM(COALESCE(a.Nombre, '') || ' ' || COALESCE(a.Apellidos, '')) AS Alumno, m.Fecha, m.Concepto, m.Importe, m.PagoVerificado FROM ClubAlumnosCargosAbonos m JOIN ClubAlumnos a ON a.OIDAlumnos = m.OIDAlumno AND a.OidClub = m.OIDClub WHERE m.OIDClub = @OIDClub AND m.TipoMovimiento = 'C' ORDER BY Alumno, m.Fecha">
        <SelectParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <h3>Comprobantes subidos</h3>
    <asp:Repeater ID="repeaterComprobantes" runat="server" DataSourceID="SqlDSComprobantes">
        <ItemTemplate><p><%# Eval("FechaPago", "{0:dd/MM/yyyy HH:mm}") %> · <asp:LinkButton ID="linkDownloadDoc" runat="server" CommandArgument='<%# Eval("Archivo") %>' OnClick="linkDownloadDoc_Click"><%# Eval("Archivo") %></asp:LinkButton></p></ItemTemplate>
    </asp:Repeater>
    <asp:SqlDataSource ID="SqlDSComprobantes" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT FechaPago, Archivo FROM ClubComprobantePago WHERE OIDClub = @OIDClub AND TipoComprobante = 'A' ORDER BY FechaPago DESC">
        <SelectParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupComprobante" runat="server" ClientInstanceName="popupComprobante" HeaderText="Subir comprobante de pago">
        <dx:ASPxUploadControl ID="uploadComprobante" runat="server" FileSystemSettings-UploadFolder="~/AlumnosySocios/Comprobantes/"
            OnGenerateFileNameInStorage="uploadComprobante_GenerateFileNameInStorage" OnFileUploadComplete="uploadComprobante_FileUploadComplete" />
        <p><input type="submit" class="btn btn-primary" value="Subir" />
        <input type="button" class="btn btn-cancelar" value="Cerrar" onclick="popupComprobante.Hide();" /></p>
    </dx:ASPxPopupControl>
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" ClientInstanceName="LoadingPanel" />
    <dx:ASPxPopupControl ID="popupImprimir" runat="server" ClientInstanceName="popupImprimir" HeaderText="Estado de cuenta">
        <label>Desde</label> <input type="text" id="fechaD" runat="server" class="form-control" placeholder="aaaa-mm-dd" />
        <label>Hasta</label> <input type="text" id="fechaH" runat="server" class="form-control" placeholder="aaaa-mm-dd" />
        <p><dx:ASPxButton ID="btnImprimir" runat="server" Text="Ver estado de cuenta" CssClass="btn btn-primary" OnClick="btnImprimir_Click" />
        <input type="button" class="btn btn-cancelar" value="Cerrar" onclick="popupImprimir.Hide();" /></p>
    </dx:ASPxPopupControl>
    <dx:ASPxPopupControl ID="popupCorreo" runat="server" ClientInstanceName="popupCorreo" HeaderText="Enviar estado de cuenta">
        <label>Para</label> <asp:TextBox ID="txtPara" runat="server" CssClass="form-control" />
        <label>CC</label> <asp:TextBox ID="txtCC" runat="server" CssClass="form-control" />
        <label>Asunto</label> <asp:TextBox ID="txtAsunto" runat="server" CssClass="form-control" />
        <label>Desde</label> <input type="text" id="txtDesdeCuandoCorreo" runat="server" class="form-control" placeholder="aaaa-mm-dd" />
        <label>Hasta</label> <input type="text" id="txtHastaCuandoCorreo" runat="server" class="form-control" placeholder="aaaa-mm-dd" />
        <p><dx:ASPxButton ID="btnEnviar" runat="server" Text="Enviar" CssClass="btn btn-primary" OnClick="btnEnviar_Click" />
        <dx:ASPxButton ID="btnCancelar" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupCorreo.Hide(); return false;" UseSubmitBehavior="false" /></p>
    </dx:ASPxPopupControl>
</asp:Content>
