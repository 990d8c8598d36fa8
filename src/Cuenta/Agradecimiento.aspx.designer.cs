namespace Sistema_web.Cuenta
{
    public partial class Agradecimiento
    {
        protected global::System.Web.UI.WebControls.Image imgnNegocio;

        protected global::System.Web.UI.WebControls.Button btnLogin;
    }
}
