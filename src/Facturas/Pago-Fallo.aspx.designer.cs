namespace Sistema_web.Facturas
{
    public partial class Pago_Fallo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image imgDeporte;
    }
}
