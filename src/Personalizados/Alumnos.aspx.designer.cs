namespace Sistema_web.Personalizados
{
    public partial class Alumnos
    {
        protected global::DevExpress.Web.ASPxGridView gridAlumnosPersonalizados;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSAlumnosPersonalizados;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSPersonalizados;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSAlumnos;
        protected global::DevExpress.Web.ASPxPopupControl popupEliminarAlumnoPersonalizado;
        protected global::DevExpress.Web.ASPxButton btnEliminarAlumnoPersonalizado;
    }
}
