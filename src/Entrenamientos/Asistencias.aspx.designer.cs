namespace Sistema_web.Entrenamientos
{
    public partial class Asistencias
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlEntrenamientos;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSEntrenamientos;
        protected global::System.Web.UI.WebControls.Repeater repeatAsistencias;
        protected global::System.Web.UI.WebControls.Button btnGuardarAsistencias;
    }
}
