namespace Sistema_web
{
    public partial class Aplicacion
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
