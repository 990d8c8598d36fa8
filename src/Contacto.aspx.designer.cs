namespace Sistema_web
{
    public partial class Contacto
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
