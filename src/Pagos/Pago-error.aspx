<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pago-error.aspx.cs" Inherits="Sistema_web.Pagos.Pago_error" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Pago no realizado</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
</head>
<body>
    <div class="login">
        <h2>El pago no se realizó</h2>
        <p>La operación fue rechazada. No se hizo ningún cargo.</p>
        <form id="form1" runat="server">
            <asp:Button ID="btnRegresar" runat="server" Text="Regresar" CssClass="btn btn-primary" OnClick="btnRegresar_Click" />
        </form>
    </div>
</body>
</html>
