namespace Sistema_web
{
    public partial class Menu
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
