namespace Sistema_web.Personalizados
{
    public partial class Entrenadores_asistentes
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenEntrenador;
        protected global::DevExpress.Web.ASPxGridView gridEntrenadores;
        protected global::DevExpress.Web.ASPxGridView gridHorarios;
        protected global::System.Web.UI.WebControls.TextBox txtExperienciaLaboral;
        protected global::System.Web.UI.WebControls.TextBox txtFormacionAcademica;
        protected global::System.Web.UI.WebControls.TextBox txtPrincipalesLogros;
        protected global::System.Web.UI.WebControls.TextBox txtValoresPersonales;
    }
}
