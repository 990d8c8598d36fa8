namespace Sistema_web
{
    public partial class basketball
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
