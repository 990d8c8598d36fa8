<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Alumnos.aspx.cs" Inherits="Sistema_web.Inscripciones.Alumnos" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Inscripción</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="login" style="max-width:50em">
            <asp:Image ID="imgDeporte" runat="server" Height="60" AlternateText="" />
            <asp:Image ID="imgLogoClub" runat="server" Height="60" AlternateText="" />
            <ul id="menu2ul" runat="server"><li>Datos del alumno</li></ul>
            <label>Nombre</label> <asp:TextBox ID="txtNombreAlumno" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtNombreAlumno" runat="server" ControlToValidate="txtNombreAlumno" ErrorMessage="Escribe el nombre" CssClass="error" Display="Dynamic" />
            <label>Apellidos</label> <asp:TextBox ID="txtApellidos" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtApellidos" runat="server" ControlToValidate="txtApellidos" ErrorMessage="Escribe los apellidos" CssClass="error" Display="Dynamic" />
            <label>Género</label>
            <asp:DropDownList ID="ddlGenero" runat="server" CssClass="form-control">
                <asp:ListItem Text="Masculino" Value="1" />
                <asp:ListItem Text="Femenino" Value="2" />
            </asp:DropDownList>
            <label>Correo electrónico</label> <asp:TextBox ID="txtCorreoElectronico" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtCorreoElectronico" runat="server" ControlToValidate="txtCorreoElectronico" ErrorMessage="Escribe el correo" CssClass="error" Display="Dynamic" />
            <asp:Label ID="lblNIP" runat="server" Text="NIP" AssociatedControlID="txtNIP" /> <asp:TextBox ID="txtNIP" runat="server" CssClass="form-control" ReadOnly="true" />
            <label>Fecha de nacimiento</label> <asp:TextBox ID="txtFechaNacimiento" runat="server" CssClass="form-control" placeholder="aaaa-mm-dd" />
            <asp:RequiredFieldValidator ID="reqtxtFechaNacimiento" runat="server" ControlToValidate="txtFechaNacimiento" ErrorMessage="Escribe la fecha de nacimiento" CssClass="error" Display="Dynamic" />
            <label>CURP</label> <asp:TextBox ID="txtCurp" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtCurp" runat="server" ControlToValidate="txtCurp" ErrorMessage="Escribe la CURP" CssClass="error" Display="Dynamic" />

            <asp:ScriptManager ID="ScriptManager1" runat="server" />
            <asp:UpdatePanel ID="udtPanel" runat="server">
                <ContentTemplate>
                    <asp:Panel ID="pnlTipoMembrecia" runat="server">
                        <asp:RadioButton ID="chkAcademia" runat="server" GroupName="tipo" Text="Academia" AutoPostBack="true" OnCheckedChanged="chkAcademia_CheckedChanged" CausesValidation="false" />
                        <asp:RadioButton ID="chkPersonalizado" runat="server" GroupName="tipo" Text="Entrenamiento personalizado" AutoPostBack="true" OnCheckedChanged="chkPersonalizado_CheckedChanged" CausesValidation="false" />
                        <asp:RadioButton ID="chkAmbas" runat="server" GroupName="tipo" Text="Ambas" AutoPostBack="true" OnCheckedChanged="chkAmbas_CheckedChanged" CausesValidation="false" />
                    </asp:Panel>
                    <div id="divMembreciaAcademia" runat="server" visible="false">
                        <label>Membresía</label> <asp:DropDownList ID="ddlMembreciaAcademia" runat="server" CssClass="form-control" />
                    </div>
                    <div id="divMembreciaPersonalizado" runat="server" visible="false">
                        <label>Entrenamiento personalizado</label> <asp:DropDownList ID="ddlMembreciaPersonalizada" runat="server" CssClass="form-control" />
                    </div>
                </ContentTemplate>
            </asp:UpdatePanel>

            <label>Foto del alumno (imagen o PDF)</label>
            <asp:Image ID="imgFotoAlumno" runat="server" Height="80" AlternateText="" /> <iframe id="iframeFotoAlumno" runat="server" frameborder="0"></iframe>
            <asp:FileUpload ID="fuFotoAlumno" runat="server" CssClass="form-control" />
            <label>Teléfono móvil</label> <asp:TextBox ID="txtTelefonoMovil" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtTelefonoMovil" runat="server" ControlToValidate="txtTelefonoMovil" ErrorMessage="Escribe el teléfono móvil" CssClass="error" Display="Dynamic" />
            <label>Teléfono fijo</label> <asp:TextBox ID="txtTelefonoFijo" runat="server" CssClass="form-control" />
            <asp:RequiredFieldValidator ID="reqtxtTelefonoFijo" runat="server" ControlToValidate="txtTelefonoFijo" ErrorMessage="Escribe el teléfono fijo" CssClass="error" Display="Dynamic" />
            <label>Fecha de ingreso</label> <asp:TextBox ID="txtFechaIngreso" runat="server" CssClass="form-control" placeholder="aaaa-mm-dd" />
            <label>CURP (imagen o PDF)</label>
            <asp:Image ID="imgCurp" runat="server" Height="80" AlternateText="" /> <iframe id="iframeCurp" runat="server" frameborder="0"></iframe>
            <asp:FileUpload ID="fileUpCurp" runat="server" CssClass="form-control" />
            <label>Acta de nacimiento (imagen o PDF)</label>
            <asp:Image ID="imgActaNacimiento" runat="server" Height="80" AlternateText="" /> <iframe id="iframeActaNacimiento" runat="server" frameborder="0"></iframe>
            <asp:FileUpload ID="fileUpActaNacimiento" runat="server" CssClass="form-control" />
            <label>Identificación (imagen o PDF)</label>
            <asp:Image ID="imgIdentificacion" runat="server" Height="80" AlternateText="" /> <iframe id="iframeIdentificacion" runat="server" frameborder="0"></iframe>
            <asp:FileUpload ID="fuIdentificacion" runat="server" CssClass="form-control" />

            <ul id="menu3ul" runat="server"><li>Tutor, salud y escuela</li></ul>
            <label>Nombre del tutor</label> <asp:TextBox ID="txtNombreTutor" runat="server" CssClass="form-control" />
            <label>Teléfono fijo del tutor</label> <asp:TextBox ID="txtTelefonoFijoTutor" runat="server" CssClass="form-control" />
            <label>Teléfono móvil del tutor</label> <asp:TextBox ID="txtTelefonoMovilTutor" runat="server" CssClass="form-control" />
            <label>Correo del tutor</label> <asp:TextBox ID="txtCorreoElectronicoTutor" runat="server" CssClass="form-control" />
            <label>INE del tutor (imagen o PDF)</label>
            <asp:Image ID="imgINETutor" runat="server" Height="80" AlternateText="" /> <iframe id="iframeINETutor" runat="server" frameborder="0"></iframe>
            <asp:FileUpload ID="fuINETutor" runat="server" CssClass="form-control" />
            <label>Comentarios del tutor</label> <asp:TextBox ID="txtComentariosTutor" runat="server" CssClass="form-control" TextMode="MultiLine" />
            <label>Servicio médico</label> <asp:TextBox ID="txtTipoServiciosMedicos" runat="server" CssClass="form-control" />
            <label>Póliza</label> <asp:TextBox ID="txtPolizaServiciosMedicos" runat="server" CssClass="form-control" />
            <label>Institución educativa</label> <asp:TextBox ID="txtInstitucion" runat="server" CssClass="form-control" />
            <label>Teléfono de la institución</label> <asp:TextBox ID="txtInstitucionTelefono" runat="server" CssClass="form-control" />
            <label>Entrenador en la institución</label> <asp:TextBox ID="txtInstitucionEntrenador" runat="server" CssClass="form-control" />
            <p>
            <% if (Request.QueryString["UDPoNEW"] == "UDP") { %>
                <asp:Button ID="btnGuardar" runat="server" Text="Guardar cambios" CssClass="btn btn-primary" OnClick="btnGuardar_Click" />
            <% } else { %>
                <button id="siguientepaso2" runat="server" class="btn btn-primary" onserverclick="btnGuardar_Click">Inscribirme</button>
            <% } %>
            </p>
        </div>
    </form>
</body>
</html>
