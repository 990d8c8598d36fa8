namespace Sistema_web.Informacion.Alumnos
{
    public partial class Dashboard
    {
        protected global::System.Web.UI.WebControls.LinkButton btnReporte;
    }
}
