namespace Sistema_web.Pagos
{
    public partial class pago_exito
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
