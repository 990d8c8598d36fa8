<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Agradecimiento.aspx.cs" Inherits="Sistema_web.Inscripciones.Agradecimiento" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Gracias</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="login">
            <h2>¡Gracias por inscribirte!</h2>
            <p>Te enviaremos por correo tu NIP y el código de tu club; guárdalos para actualizar tus datos.</p>
            <p><a href="<%= ResolveUrl("~/Inscripciones/Menu.aspx") %>">Regresar</a></p>
        </div>
    </form>
</body>
</html>
