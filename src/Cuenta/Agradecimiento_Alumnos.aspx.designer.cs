namespace Sistema_web.Cuenta
{
    public partial class Agradecimiento_Alumnos
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
