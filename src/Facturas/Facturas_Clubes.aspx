<%@ Page Title="Comprobantes de pago del club" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Facturas_Clubes.aspx.cs" Inherits="Sistema_web.Facturas.Facturas_Clubes" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Comprobantes de pago del club</h1>
    <dx:ASPxHiddenField ID="hiddenPago" runat="server" ClientInstanceName="hiddenPago" />
    <dx:ASPxGridView ID="gridFacturasClubes" runat="server" ClientInstanceName="gridFacturasClubes" DataSourceID="SqlDSClubes" KeyFieldName="Oid">
        <ClientSideEvents ToolbarItemClick="function(s, e) { var i = s.GetFocusedRowIndex(); if (i &lt; 0) return; hiddenPago.Set('hiddenPago', s.GetRowKey(i));
            if (e.item.name == 'Comprobante') popupComprobante.Show();
            if (e.item.name == 'Imprimir') popupImprimir.Show();
            if (e.item.name == 'Correo') popupCorreo.Show(); }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarComprobantes">
                <Items>
                    <dx:GridViewToolbarItem Name="Comprobante" Text="Subir comprobante" />

                </Items>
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
    <asp:SqlDataSource ID="SqlDSClubes" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT Oid, Fecha, Concepto, CASE TipoMovimiento WHEN 'A' THEN 'Abono' ELSE 'Cargo' END AS TipoMovimiento, Importe, PagoVerificado, Archivo FROM OpeClubCargosAbonos WHERE OidClub = @OIDClub ORDER BY Fecha DESC, Oid DESC">
        <SelectParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <h3>Comprobantes subidos</h3>
    <asp:Repeater ID="repeaterComprobantes" runat="server" DataSourceID="SqlDSComprobantes">
        <ItemTemplate><p><%# Eval("FechaPago", "{0:dd/MM/yyyy HH:mm}") %> · <asp:LinkButton ID="linkDownloadDoc" runat="server" CommandArgument='<%# Eval("Archivo") %>' OnClick="linkDownloadDoc_Click"><%# Eval("Archivo") %></asp:LinkButton></p></ItemTemplate>
    </asp:Repeater>
    <asp:SqlDataSource ID="SqlDSComprobantes" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT FechaPago, Archivo FROM ClubComprobantePago WHERE OIDClub = @OIDClub AND TipoComprobante = 'C' ORDER BY FechaPago DESC">
        <SelectParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupComprobante" runat="server" ClientInstanceName="popupComprobante" HeaderText="Subir comprobante de pago">
        <dx:ASPxUploadControl ID="uploadComprobante" runat="server" FileSystemSettings-UploadFolder="~/Facturas/Comprobantes/"
            OnGenerateFileNameInStorage="uploadComprobante_GenerateFileNameInStorage" OnFileUploadComplete="uploadComprobante_FileUploadComplete" />
        <p><input type="submit" class="btn btn-primary" value="Subir" />
        <input type="button" class="btn btn-cancelar" value="Cerrar" onclick="popupComprobante.Hide();" /></p>
    </dx:ASPxPopupControl>

</asp:Content>
