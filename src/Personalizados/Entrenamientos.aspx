<%@ Page Title="Entrenamientos personalizados" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Entrenamientos.aspx.cs" Inherits="Sistema_web.Personalizados.Entrenamientos" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Entrenamientos personalizados</h1>
    <dx:ASPxHiddenField ID="hiddenEntrenador" runat="server" ClientInstanceName="hiddenEntrenador" />
    <dx:ASPxGridView ID="gridEntrenamientos" runat="server" ClientInstanceName="gridEntrenamientos" DataSourceID="SqlDSEntrenamientos" KeyFieldName="Oid"
        OnInitNewRow="gridEntrenamientos_InitNewRow" OnRowInserting="gridEntrenamientos_RowInserting">
        <ClientSideEvents ToolbarItemClick="function(s, e) { var i = s.GetFocusedRowIndex(); if (i &lt; 0) return; hiddenEntrenador.Set('OIDUsuario', s.GetRowKey(i));
            if (e.item.name == 'btnEliminarEntrenamiento') popupEliminar.Show();
            if (e.item.name == 'btnEntrenadoresAsignados') { popupEntrenadoresAsignados.Show(); gridEntrenadoresAsignados.Refresh(); } }" />
        <Toolbars>
            <dx:GridViewToolbar Name="toolbarEntrenamiento">
                <Items>
                    <dx:GridViewToolbarItem Name="btnNuevoEntrenamiento" Text="Nuevo" Command="New" />
                    <dx:GridViewToolbarItem Name="btnEditarEntrenamiento" Text="Editar" Command="Edit" />
                    <dx:GridViewToolbarItem Name="btnEliminarEntrenamiento" Text="Desactivar" />
                    <dx:GridViewToolbarItem Name="btnEntrenadoresAsignados" Text="Entrenadores asignados" />
                </Items>
            </dx:GridViewToolbar>
        </Toolbars>
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Nombre" Caption="Entrenamiento" />
            <dx:GridViewDataTextColumn FieldName="TipoPreparacion" Caption="Preparación" />
            <dx:GridViewDataSpinEditColumn FieldName="NumSesiones" Caption="Sesiones" />
            <dx:GridViewDataTextColumn FieldName="Objetivo" Caption="Objetivo" />
            <dx:GridViewDataTextColumn FieldName="Instrucciones" Caption="Instrucciones" />
            <dx:GridViewDataSpinEditColumn FieldName="CostoGeneral" Caption="Costo general" />
            <dx:GridViewDataSpinEditColumn FieldName="CostoAcademia" Caption="Costo academia" />
            <dx:GridViewDataSpinEditColumn FieldName="CostoGrupos" Caption="Costo grupos" />
            <dx:GridViewDataCheckColumn FieldName="CargoAutomativo" Caption="Cargo automático" />
            <dx:GridViewDataCheckColumn FieldName="PermiteCambioPrecio" Caption="Cambio de precio" />
            <dx:GridViewDataCheckColumn FieldName="Activo" Caption="Activo" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDSEntrenamientos" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT Oid, Nombre, TipoPreparacion, NumSesiones, Objetivo, Instrucciones, CostoGeneral, CostoAcademia, CostoGrupos, CargoAutomativo, PermiteCambioPrecio, Activo FROM ClubPersonalizados WHERE OidClub = @OidClub ORDER BY Nombre"
        InsertCommand="INSERT INTO ClubPersonalizados (OidClub, Nombre, TipoPreparacion, NumSesiones, Objetivo, Instrucciones, CostoGeneral, CostoAcademia, CostoGrupos, CargoAutomativo, PermiteCambioPrecio, Activo) VALUES (@OidClub, @Nombre, @TipoPreparacion, @NumSesiones, @Objetivo, @Instrucciones, @CostoGeneral, @CostoAcademia, @CostoGrupos, @CargoAutomativo, @PermiteCambioPrecio, @Activo)"
        UpdateCommand="UPDATE ClubPersonalizados SET Nombre = @Nombre, TipoPreparacion = @TipoPreparacion, NumSesiones = @NumSesiones, Objetivo = @Objetivo, Instrucciones = @Instrucciones, CostoGeneral = @CostoGeneral, CostoAcademia = @CostoAcademia, CostoGrupos = @CostoGrupos, CargoAutomativo = @CargoAutomativo, PermiteCambioPrecio = @PermiteCambioPrecio, Activo = @Activo WHERE Oid = @Oid AND OidClub = @OidClub">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
    </asp:SqlDataSource>
    <dx:ASPxPopupControl ID="popupEliminar" runat="server" ClientInstanceName="popupEliminar" HeaderText="Desactivar entrenamiento">
        <p>¿Deseas desactivar el entrenamiento seleccionado?</p>
        <dx:ASPxButton ID="btnEliminar" runat="server" Text="Desactivar" CssClass="btn btn-primary" OnClick="btnEliminar_Click" />
        <dx:ASPxButton ID="btnCancelar" runat="server" Text="Cancelar" CssClass="btn btn-cancelar" OnClientClick="popupEliminar.Hide(); return false;" UseSubmitBehavior="false" />
    </dx:ASPxPopupControl>
    <dx:ASPxPopupControl ID="popupEntrenadoresAsignados" runat="server" ClientInstanceName="popupEntrenadoresAsignados" HeaderText="Entrenadores asignados">
        <dx:ASPxGridView ID="gridEntrenadoresAsignados" runat="server" ClientInstanceName="gridEntrenadoresAsignados" DataSourceID="SqlDSEntrenadoresAsignados" KeyFieldName="OIDPersonalizadosEntrenadores"
            OnRowInserting="gridEntrenadoresAsignados_RowInserting">
            <ClientSideEvents ToolbarItemClick="function(s, e) { if (e.item.name == 'btnEliminarEntrenadoresAsignados') s.DeleteRow(s.GetFocusedRowIndex()); }" />
            <Toolbars>
                <dx:GridViewToolbar Name="toolbarEntrenadores">
                    <Items>
                        <dx:GridViewToolbarItem Name="btnNuevo" Text="Asignar" Command="New" />
                        <dx:GridViewToolbarItem Name="btnEditar" Text="Editar" Command="Edit" />
                        <dx:GridViewToolbarItem Name="btnEliminarEntrenadoresAsignados" Text="Quitar" />
                    </Items>
                </dx:GridViewToolbar>
            </Toolbars>
            <Columns>
                <dx:GridViewDataComboBoxColumn FieldName="OIDEntrenador" Caption="Entrenador">
                    <PropertiesComboBox DataSourceID="SqlDSEntrenadores" ValueField="Oid" TextField="Nombre" />
                </dx:GridViewDataComboBoxColumn>
            </Columns>
        </dx:ASPxGridView>
        <input type="button" class="btn btn-cancelar" value="Cerrar" onclick="popupEntrenadoresAsignados.Hide();" />
    </dx:ASPxPopupControl>
    <asp:SqlDataSource ID="SqlDSEntrenadoresAsignados" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite"
        SelectCommand="SELECT OIDPersonalizadosEntrenadores, OIDEntrenador FROM ClubPersonalizadosEntrenadores WHERE OIDClub = @OIDClub AND OIDPersonalizados = @OIDPersonalizados"
        InsertCommand="INSERT INTO ClubPersonalizadosEntrenadores (OIDClub, OIDPersonalizados, OIDEntrenador) VALUES (@OIDClub, @OIDPersonalizados, @OIDEntrenador)"
        UpdateCommand="UPDATE ClubPersonalizadosEntrenadores SET OIDEntrenador = @OIDEntrenador WHERE OIDPersonalizadosEntrenadores = @OIDPersonalizadosEntrenadores AND OIDClub = @OIDClub"
        DeleteCommand="DELETE FROM ClubPersonalizadosEntrenadores WHERE OIDPersonalizadosEntrenadores = @OIDPersonalizadosEntrenadores AND OIDClub = @OIDClub">
        <SelectParameters>
            <asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" />
            <asp:ControlParameter Name="OIDPersonalizados" ControlID="hiddenEntrenador" PropertyName="[OIDUsuario]" Type="Int32" />
        </SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></UpdateParameters>
        <DeleteParameters><asp:SessionParameter Name="OIDClub" SessionField="OIDEmpresa" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDSEntrenadores" runat="server" ConnectionString="<%$ ConnectionStrings:MyClubConnectionString %>" ProviderName="System.Data.SQLite" SelectCommand="SELECT Oid, Nombre FROM ClubEntrenadores WHERE OidCLub = @OidClub AND Activo = 1 ORDER BY Nombre">
        <SelectParameters><asp:SessionParameter Name="OidClub" SessionField="OIDEmpresa" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
