namespace Sistema_web.Entrenamientos
{
    public partial class Alumnos
    {
        protected global::DevExpress.Web.ASPxGridView gridAlumnosEntrenamientoPersonalizado;

        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSAlumnosEntrenamientoPersonalizado;
    }
}
