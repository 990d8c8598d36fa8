<%@ Page Title="Cargos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Pagos.aspx.cs" Inherits="Sistema_web.Membresias.Pagos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Cargos y abonos de alumnos</h1>
    <dx:ASPxGridView ID="gridAlumnosCargos" runat="server" ClientInstanceName="gridAlumnosCargos" DataSourceID="SqlDSPagos" KeyFieldName="OIDCargoAbono">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Alumno" Caption="Alumno" />
            <dx:GridViewDataDateColumn FieldName="Fecha" Caption="Fecha" />
            <dx:GridViewDataTextColumn FieldName="Concepto" Caption="Concepto" />
            <dx:GridViewDataTextColumn FieldName="TipoMovimiento" Caption="Movimiento" />
            <dx:GridViewDataSpinEditColumn FieldName="Importe" Caption="Importe" />
            <dx:GridViewDataCheckColumn FieldName="PagoVerificado" Caption="Verificado" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSPagos" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT c.OIDCargoAbono, TRIM(COALESCE(a.Nombre, '') || ' ' || COALESCE(a.Apellidos, '')) AS Alumno, c.Fecha, c.Concepto, CASE c.TipoMovimiento WHEN 'C' THEN 'Cargo' ELSE 'Abono' END AS TipoMovimiento, c.Importe, c.PagoVerificado FROM ClubAlumnosCargosAbonos c LEFT JOIN ClubAlumnos a ON a.OIDAlumnos = c.OIDAlumno WHERE c.OIDClub = @OIDClub ORDER BY c.Fecha DESC, c.OIDCargoAbono DESC">
        <SelectParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
