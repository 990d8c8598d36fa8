<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Agradecimiento_Finalizacion.aspx.cs" Inherits="Sistema_web.Inscripciones.Agradecimiento_Finalizacion" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Gracias</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
    <%= CargarTema() %>
</head>
<body>
    <form id="form1" runat="server">
        <div class="login">
            <asp:Image ID="imgClub" runat="server" Height="80" AlternateText="" />
            <h2>¡Tus datos quedaron actualizados!</h2>
            <p><a href="<%= ResolveUrl("~/Inscripciones/Menu.aspx") %>">Regresar</a></p>
        </div>
    </form>
</body>
</html>
