<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pago.aspx.cs" Inherits="Sistema_web.Facturas.Pago" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Pago</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
    <%= CargarTema() %>
</head>
<body>
    <div class="login">
        <h2 class="card-header">Pago de la plataforma</h2>
        <table id="tableCobros" runat="server" class="table">
            <tr><th>Concepto</th><th>Importe</th></tr>
        </table>
        <p>Subtotal: <asp:Label ID="lblSubTotal" runat="server" /></p>
        <p>Total: <b><asp:Label ID="lblTotal" runat="server" /></b></p>
        <div id="form1" runat="server">
            <form method="post" action="<%= System.Configuration.ConfigurationManager.AppSettings["PasarelaPagos"] %>">
                <label>Club</label> <input type="text" id="nom" runat="server" class="form-control" readonly="readonly" />
                <label>Concepto</label> <input type="text" id="con" runat="server" class="form-control" readonly="readonly" />
                <label>Referencia</label> <input type="text" id="ref" runat="server" class="form-control" readonly="readonly" />
                <label>Importe</label> <input type="text" id="imp" runat="server" class="form-control" readonly="readonly" />
                <label>Correo</label> <input type="text" id="ema" runat="server" class="form-control" readonly="readonly" />
                <input type="text" id="urlOk" runat="server" style="display:none" />
                <input type="text" id="urlKo" runat="server" style="display:none" />
                <input type="text" id="autoBack" runat="server" style="display:none" />
                <p><input type="submit" class="btn btn-info" value="Pagar con tarjeta" /></p>
            </form>
        </div>
    </div>
</body>
</html>
