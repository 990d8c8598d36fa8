namespace Sistema_web.Facturas
{
    public partial class Pago_exito
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
