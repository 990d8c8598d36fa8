namespace Sistema_web.Cuenta
{
    public partial class Iniciar_Sesion_Entrenador
    {
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingLoginA;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtCodigoClub;

        protected global::System.Web.UI.WebControls.TextBox txtCorreo;

        protected global::System.Web.UI.WebControls.TextBox txtNip;

        protected global::System.Web.UI.WebControls.LinkButton lbtnIniciarSesion;

        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
