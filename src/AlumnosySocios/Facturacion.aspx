<%@ Page Title="Facturación" Language="C#" MasterPageFile="~/Site_Alumnos.Master" AutoEventWireup="true" CodeBehind="Facturacion.aspx.cs" Inherits="Sistema_web.AlumnosySocios.Facturacion" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Facturación</h1>
    <h3>Cargos pendientes</h3>
    <dx:ASPxGridView ID="gridPagosPendientes" runat="server" ClientInstanceName="gridPagosPendientes" DataSourceID="SqlDSPagosPendientes" KeyFieldName="Oid">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataDateColumn FieldName="Fecha" Caption="Fecha" />
            <dx:GridViewDataTextColumn FieldName="Concepto" Caption="Concepto" />
            <dx:GridViewDataSpinEditColumn FieldName="Importe" Caption="Importe" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSPagosPendientes" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIDCargoAbono AS Oid, Fecha, Concepto, Importe FROM ClubAlumnosCargosAbonos WHERE OIDAlumno = @OIDAlumno AND OIDClub = @OIDClub AND TipoMovimiento = 'C' AND COALESCE(PagoVerificado, 0) = 0 ORDER BY Fecha">
        <SelectParameters>
            <asp:SessionParameter Name="OIDAlumno" SessionField="OIDAlumno" Type="Int32" />
            <asp:SessionParameter Name="OIDClub" SessionField="OIDClub" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <p><asp:RadioButton ID="rbtnTotal" runat="server" GroupName="pago" Checked="true" Text="Pagar el total: " /> <asp:Label ID="lblTotalApagar" runat="server" Text="$0.00" /></p>
    <p><asp:RadioButton ID="rbtnPersonalizado" runat="server" GroupName="pago" Text="Pagar los cargos elegidos: " /> <asp:TextBox ID="txtTotalPersonalizado" runat="server" Text="$0.00" ReadOnly="true" /></p>
    <asp:Button ID="btnPagar" runat="server" Text="Pagar" CssClass="btn btn-primary" OnClick="btnPagar_Click" />
    <script type="text/javascript">
        // The amount of the chosen charges is the sum of their Importe.
        document.addEventListener('change', function (e) {
            if (!e.target.name || e.target.name.indexOf("gridPagosPendientes$sel") < 0) return;
            var total = 0;
            document.querySelectorAll('input[name$="gridPagosPendientes$sel"]:checked').forEach(function (c) {
                gridPagosPendientes.GetRowValues(parseInt(c.value), 'Importe', function (v) { total += parseFloat(v[0] || 0); });
            });
            document.getElementById('<%= txtTotalPersonalizado.ClientID %>').value = '$' + total.toFixed(2);
            document.getElementById('<%= rbtnPersonalizado.ClientID %>').checked = true;
        });
    </script>
</asp:Content>
