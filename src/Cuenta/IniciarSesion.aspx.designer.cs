namespace Sistema_web.Cuenta
{
    public partial class IniciarSesion
    {
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingLogin;

        protected global::System.Web.UI.WebControls.Image imgnNegocio;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtUsuario;

        protected global::System.Web.UI.WebControls.TextBox txtPassword;

        protected global::System.Web.UI.WebControls.Button btnIniciarSesion;

        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
