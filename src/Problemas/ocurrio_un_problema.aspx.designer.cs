namespace Sistema_web.Problemas
{
    public partial class Ocurrio_un_problema
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
