<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pago.aspx.cs" Inherits="Sistema_web.Pagos.Pago" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Pago</title>
    <link rel="stylesheet" href="<%= ResolveUrl("~/Content/site.css") %>" />
</head>
<body>
    <div class="login">
        <asp:Image ID="imgLogo" runat="server" Height="80" AlternateText="" />
        <h2><asp:Label ID="lblNombreClubDeportivo" runat="server" /></h2>
        <p><asp:Label ID="lblDescripcion" runat="server" /></p>
        <p>Importe: <b><asp:Label ID="lblimp" runat="server" /></b></p>
        <div id="form1" runat="server">
            <form method="post" action="<%= System.Configuration.ConfigurationManager.AppSettings["PasarelaPagos"] %>">
                <label>Nombre</label> <input type="text" id="nom" runat="server" class="form-control" readonly="readonly" />
                <label>Concepto</label> <input type="text" id="con" runat="server" class="form-control" readonly="readonly" />
                <label>Referencia</label> <input type="text" id="ref" runat="server" class="form-control" readonly="readonly" />
                <label>Importe</label> <input type="text" id="imp" runat="server" class="form-control" readonly="readonly" />
                <label>Correo</label> <input type="text" id="ema" runat="server" class="form-control" readonly="readonly" />
                <input type="text" id="urlOk" runat="server" style="display:none" />
                <input type="text" id="urlKo" runat="server" style="display:none" />
                <input type="text" id="autoBack" runat="server" style="display:none" />
                <p><input type="submit" class="btn btn-primary" value="Pagar con tarjeta" /></p>
            </form>
        </div>
    </div>
</body>
</html>
