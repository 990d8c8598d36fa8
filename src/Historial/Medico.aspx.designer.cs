namespace Sistema_web.Historial
{
    public partial class Medico
    {
        protected global::DevExpress.Web.ASPxGridView gridHistorialMedico;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSHistorialClinico;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSTipoHistorialMedico;
        protected global::DevExpress.Web.ASPxPopupControl popupEliminar;
        protected global::DevExpress.Web.ASPxButton btnEliminarCursoAsignado;
        protected global::DevExpress.Web.ASPxButton btnCancelarCursoAsignado;
    }
}
