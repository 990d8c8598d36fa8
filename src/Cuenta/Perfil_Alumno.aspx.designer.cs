namespace Sistema_web.Cuenta
{
    public partial class Perfil_Alumno
    {
        protected global::System.Web.UI.WebControls.Image imgPerfil;
        protected global::System.Web.UI.WebControls.Label lblUsuario;
        protected global::System.Web.UI.WebControls.Label lblTelefono;
        protected global::System.Web.UI.WebControls.Label lblCorreo;
        protected global::System.Web.UI.WebControls.Label lblEstado;
        protected global::System.Web.UI.WebControls.Label lblMunicipio;
        protected global::System.Web.UI.WebControls.Label lblCodigoPostal;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtNombre;
        protected global::System.Web.UI.WebControls.TextBox txtAPaterno;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtAPaterno;
        protected global::System.Web.UI.WebControls.TextBox txtCorreoUsuario;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtCorreoUsuario;
        protected global::System.Web.UI.WebControls.TextBox txtTelefonoUsuario;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtTelefonoUsuario;
        protected global::System.Web.UI.WebControls.Button btnGuardarDatosUsuario;
        protected global::System.Web.UI.WebControls.TextBox txtContraseniaNueva;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtContraseniaNueva;
        protected global::System.Web.UI.WebControls.TextBox txtConfirmarContrasenia;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtConfirmarContrasenia;
        protected global::System.Web.UI.WebControls.CompareValidator compare_txtConfirmarContrasenia;
        protected global::System.Web.UI.WebControls.Button btnResetearPassword;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSEstados;
    }
}
