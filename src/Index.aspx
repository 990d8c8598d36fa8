<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="Sistema_web.Index" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Clubes</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
</head>
<body>
    <div class="login">
        <h2>Clubes deportivos</h2>
        <form id="form1" runat="server">
            <p><a href="<%= ResolveUrl("~/Cuenta/Iniciar-Sesion.aspx") %>">Personal del club</a></p>
            <p><a href="<%= ResolveUrl("~/Cuenta/Iniciar-Sesion-Alumnos.aspx") %>">Alumnos y socios</a></p>
            <p><a href="<%= ResolveUrl("~/Cuenta/Iniciar-Sesion-Entrenador.aspx") %>">Entrenadores</a></p>
            <p><a href="<%= ResolveUrl("~/Inscripciones/Menu.aspx") %>">Inscripciones</a></p>
            <p><a href="<%= ResolveUrl("~/Cuenta/Registro.aspx") %>">Registra tu club</a></p>
        </form>
    </div>
</body>
</html>
