namespace Sistema_web.Personalizados
{
    public partial class Inscripciones
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenInscripcion;
        protected global::DevExpress.Web.ASPxHiddenField hiddenEntrenador;
        protected global::DevExpress.Web.ASPxGridView gridAlumnosPersonalizados;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSAlumnosPersonalizados;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSPersonalizados;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSAlumnos;
        protected global::DevExpress.Web.ASPxPopupControl popupEliminarAlumnoPersonalizado;
        protected global::DevExpress.Web.ASPxButton btnEliminarAlumnoPersonalizado;
        protected global::DevExpress.Web.ASPxPopupControl popupSeleccionEntrenadorH;
        protected global::DevExpress.Web.ASPxCallbackPanel callbackEntrenadores;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.DropDownList ddlEntrenadores;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    }
}
