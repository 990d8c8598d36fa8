<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EstadoCuentaAlumnoViewer.aspx.cs" Inherits="Sistema_web.Reportes.EstadoCuentaAlumnoViewer1" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Estado de cuenta</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="container-fluid">
            <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
