namespace Sistema_web.Pagos
{
    public partial class Pago_error
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
