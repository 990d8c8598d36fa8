namespace Sistema_web.Cuenta
{
    public partial class Agradecimiento_AlumnoV2
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
