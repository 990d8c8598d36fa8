namespace Sistema_web
{
    public partial class blog
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
