<%@ Page Title="Alumnos de entrenamientos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Alumnos.aspx.cs" Inherits="Sistema_web.Entrenamientos.Alumnos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Alumnos de entrenamientos personalizados</h1>
    <dx:ASPxGridView ID="gridAlumnosEntrenamientoPersonalizado" runat="server" ClientInstanceName="gridAlumnosEntrenamientoPersonalizado" DataSourceID="SqlDSAlumnosEntrenamientoPersonalizado" KeyFieldName="Oid">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Alumno" Caption="Alumno" />
            <dx:GridViewDataTextColumn FieldName="Entrenamiento" Caption="Entrenamiento" />
            <dx:GridViewDataTextColumn FieldName="Entrenador" Caption="Entrenador" />
            <dx:GridViewDataDateColumn FieldName="FechaAlta" Caption="Alta" />
            <dx:GridViewDataCheckColumn FieldName="Activo" Caption="Activo" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSAlumnosEntrenamientoPersonalizado" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT pa.Oid, TRIM(COALESCE(a.Nombre, '') || ' ' || COALESCE(a.Apellidos, '')) AS Alumno, p.Nombre AS Entrenamiento, e.Nombre AS Entrenador, pa.FechaAlta, pa.Activo FROM ClubPersonalizadosAlumnos pa LEFT JOIN ClubAlumnos a ON a.OIDAlumnos = pa.OidAlumno LEFT JOIN ClubPersonalizados p ON p.Oid = pa.OidPersonalizado LEFT JOIN ClubEntrenadores e ON e.Oid = pa.OidEntrenador WHERE pa.OidClub = @OidClub ORDER BY Alumno">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
