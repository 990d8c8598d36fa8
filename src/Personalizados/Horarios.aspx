<%@ Page Title="Reservar horario" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Horarios.aspx.cs" Inherits="Sistema_web.Personalizados.Horarios" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Reservar horario</h1>
    <label>Entrenador</label>
    <asp:DropDownList ID="ddlEntrenador" runat="server" CssClass="form-control" DataSourceID="SqlDSEntrenadores" DataValueField="Oid" DataTextField="Nombre"
        AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="ddlEntrenador_TextChanged">
        <asp:ListItem Text="" Value="" />
    </asp:DropDownList>
    <label>Fecha</label>
    <dx:ASPxDateEdit ID="dateFechas" runat="server" CssClass="form-control" AutoPostBack="true" OnCalendarCustomDisabledDate="dateFechas_CalendarCustomDisabledDate" OnValueChanged="dateFechas_ValueChanged" />
    <asp:Repeater ID="repeaterHorarios" runat="server">
        <HeaderTemplate><table class="table"><tr><th>Horario</th><th>Tipo</th><th></th></tr></HeaderTemplate>
        <ItemTemplate><tr><td><%# Eval("Descripcion") %></td><td><%# Eval("TipoEntrenamiento") %></td>
            <td><asp:Button runat="server" Text="Reservar" CssClass="btn btn-primary" CommandName='<%# Eval("Oid") %>' OnClick="btnReservar_Click" /></td></tr></ItemTemplate>
        <FooterTemplate></table></FooterTemplate>
    </asp:Repeater>
    <h3>Reservaciones del alumno</h3>
    <dx:ASPxGridView ID="gridHorariosAlumno" runat="server" ClientInstanceName="gridHorariosAlumno" DataSourceID="SqlDSReservaciones" KeyFieldName="OIDPersonalizadoHorario">
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarHorario">
                <Items><dx:GridViewToolbarItem Name="btnNuevo" Text="Nuevo" Visible="false" /></Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataDateColumn FieldName="Fecha" Caption="Fecha" />
            <dx:GridViewDataTextColumn FieldName="Entrenador" Caption="Entrenador" />
            <dx:GridViewDataTextColumn FieldName="Horario" Caption="Horario" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSEntrenadores" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT Oid, Nombre FROM ClubEntrenadores WHERE OidCLub = @OidClub AND Activo = 1 ORDER BY Nombre">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSReservaciones" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT r.OIDPersonalizadoHorario, r.Fecha, e.Nombre AS Entrenador, h.Descripcion AS Horario FROM ClubPersonalizadosAlumnosHorarios r LEFT JOIN ClubEntrenadores e ON e.Oid = r.OIDEntrenador LEFT JOIN ClubEntrenadoresHorarios h ON h.Oid = r.OIDHorarioEntrenador WHERE r.OIDClub = @OIDClub AND r.OIDAlumno = @OIDAlumno AND r.OIDPersonalizado = @OIDPersonalizado ORDER BY r.Fecha">
        <SelectParameters>
            <asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" />
            <asp:QueryStringParameter Name="OIDAlumno" QueryStringField="A" Type="Int32" />
            <asp:QueryStringParameter Name="OIDPersonalizado" QueryStringField="E" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
