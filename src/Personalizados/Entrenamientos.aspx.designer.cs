namespace Sistema_web.Personalizados
{
    public partial class Entrenamientos
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenEntrenador;
        protected global::DevExpress.Web.ASPxGridView gridEntrenamientos;
        protected global::DevExpress.Web.ASPxPopupControl popupEntrenadoresAsignados;
        protected global::DevExpress.Web.ASPxGridView gridEntrenadoresAsignados;
    }
}
