namespace Sistema_web.Problemas
{
    public partial class _500_error
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
