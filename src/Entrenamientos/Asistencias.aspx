<%@ Page Title="Asistencias" Language="C#" MasterPageFile="~/Site_Entrenadores.Master" AutoEventWireup="true" CodeBehind="Asistencias.aspx.cs" Inherits="Sistema_web.Entrenamientos.Asistencias" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Asistencias de hoy</h1>
    <label>Entrenamiento</label>
    <asp:DropDownList ID="ddlEntrenamientos" runat="server" CssClass="form-control" DataSourceID="SqlDSEntrenamientos" DataValueField="Oid" DataTextField="Nombre"
        AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="ddlEntrenamientos_SelectedIndexChanged">
        <asp:ListItem Text="Selecciona un entrenamiento" Value="0" />
    </asp:DropDownList>
    <asp:SqlDataSource ID="SqlDSEntrenamientos" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT p.Oid, p.Nombre FROM ClubPersonalizados p JOIN ClubPersonalizadosEntrenadores pe ON pe.OIDPersonalizados = p.Oid WHERE pe.OIDEntrenador = @OIDEntrenador AND p.Activo = 1 ORDER BY p.Nombre">
        <SelectParameters><asp:SessionParameter Name="OIDEntrenador" SessionField="OIDEntrenador" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:Repeater ID="repeatAsistencias" runat="server">
        <HeaderTemplate><table class="table"><tr><th>Asistió</th><th>Alumno</th></tr></HeaderTemplate>
        <ItemTemplate><tr><td><asp:CheckBox ID="chkAsistenciaHoy" runat="server" Checked='<%# Eval("Asistio") %>' ToolTip='<%# Eval("OIDAsistencia") %>' /></td><td><%# Eval("Nombre") %></td></tr></ItemTemplate>
        <FooterTemplate></table></FooterTemplate>
    </asp:Repeater>
    <asp:Button ID="btnGuardarAsistencias" runat="server" Text="Guardar asistencias" CssClass="btn btn-primary" OnClick="btnGuardarAsistencias_Click" />
</asp:Content>
