namespace Sistema_web
{
    public partial class Nosotros
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
