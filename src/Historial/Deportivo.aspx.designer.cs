namespace Sistema_web.Historial
{
    public partial class Deportivo
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenCursos;
        protected global::DevExpress.Web.ASPxGridView gridHistorialDeportivoAlumno;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSTipoHistorialDeportivo;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSHistorialDeportivoAlumno;
        protected global::DevExpress.Web.ASPxPopupControl popupEliminar;
        protected global::DevExpress.Web.ASPxButton btnEliminarCursoAsignado;
        protected global::DevExpress.Web.ASPxButton btnCancelarCursoAsignado;
    }
}
