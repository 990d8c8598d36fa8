<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReportViewGeneral.aspx.cs" Inherits="Sistema_web.Reportes.ReportViewGeneral" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Reporte general</title>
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
