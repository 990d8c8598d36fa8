namespace Sistema_web.Configuracion
{
    public partial class Centros_de_Entrenamiento
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenCentroEntrenamiento;
        protected global::DevExpress.Web.ASPxGridView gridCentrosDeTrabajo;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSCentrosTrabajo;
        protected global::DevExpress.Web.ASPxPopupControl PopupEliminarCentrosEntrenamiento;
        protected global::DevExpress.Web.ASPxButton btnEliminarCentro;
        protected global::DevExpress.Web.ASPxButton btnCerrarEliminar;
    }
}
