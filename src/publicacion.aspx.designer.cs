namespace Sistema_web
{
    public partial class publicacion
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
