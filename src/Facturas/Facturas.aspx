<%@ Page Title="Facturas" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Facturas.aspx.cs" Inherits="Sistema_web.Facturas.Facturas" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Facturas del club</h1>
    <p>Saldo pendiente: <b><asp:Label ID="lblSaldoPendienteTotal" runat="server" /></b>
        <asp:Button ID="btnPagar" runat="server" Text="Pagar" CssClass="btn btn-primary" OnClick="btnPagar_Click" /></p>
    <dx:ASPxHiddenField ID="hiddenCobro" runat="server" ClientInstanceName="hiddenCobro" />
    <dx:ASPxHiddenField ID="hiddenTipoCobro" runat="server" ClientInstanceName="hiddenTipoCobro" />
    <dx:ASPxGridView ID="gridFacturas" runat="server" ClientInstanceName="gridFacturas" DataSourceID="SqlDSFacturas" KeyFieldName="Oid">
        <ClientSideEvents ToolbarItemClick="function(s, e) { var i = s.GetFocusedRowIndex(); if (i &lt; 0) return;
            if (e.item.name == 'documents') { hiddenCobro.Set('OIDCobro', s.GetRowKey(i)); popupDocumentacion.Show(); callbackComprobante.PerformCallback(''); } }" />
        <Toolbars>
            <dx:GridViewToolbar Name="tooltipFacturas">
                <Items><dx:GridViewToolbarItem Name="documents" Text="Comprobante" /></Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataDateColumn FieldName="Fecha" Caption="Fecha" />
            <dx:GridViewDataTextColumn FieldName="Concepto" Caption="Concepto" />
            <dx:GridViewDataTextColumn FieldName="TipoMovimiento" Caption="Movimiento" />
            <dx:GridViewDataSpinEditColumn FieldName="Importe" Caption="Importe" />
            <dx:GridViewDataCheckColumn FieldName="PagoVerificado" Caption="Verificado" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSFacturas" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT Oid, Fecha, Concepto, CASE TipoMovimiento WHEN 'A' THEN 'Abono' ELSE 'Cargo' END AS TipoMovimiento, Importe, PagoVerificado FROM OpeClubCargosAbonos WHERE OidClub = @OidClub ORDER BY Fecha DESC, Oid DESC">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupDocumentacion" runat="server" ClientInstanceName="popupDocumentacion" HeaderText="Comprobante">
        <dx:ASPxCallbackPanel ID="callbackComprobante" runat="server" ClientInstanceName="callbackComprobante" OnCallback="callbackComprobante_Callback">
            <asp:Image ID="imgDocumento" runat="server" AlternateText="" Style="max-width:100%" />
            <iframe id="iframeDocumento" runat="server" frameborder="0"></iframe>
        </dx:ASPxCallbackPanel>
        <p><label><input type="radio" name="tipoCobro" onclick="hiddenTipoCobro.Set('TipoCobro', 2);" /> Imagen</label>
           <label><input type="radio" name="tipoCobro" onclick="hiddenTipoCobro.Set('TipoCobro', 1);" /> PDF</label></p>
        <asp:FileUpload ID="uploadComprobante" runat="server" CssClass="form-control" />
        <asp:Button ID="btnGuardarImagenPdf" runat="server" Text="Guardar comprobante" CssClass="btn btn-primary" OnClick="btnGuardarImagenPdf_Click" />
        <input type="button" class="btn btn-cancelar" value="Cerrar" onclick="popupDocumentacion.Hide();" />
    </dx:ASPxPopupControl>
</asp:Content>
