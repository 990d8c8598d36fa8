namespace Sistema_web.Cuenta
{
    public partial class Perfil_Usuario
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenComprobantePago;
        protected global::System.Web.UI.WebControls.Image imgPerfil;
        protected global::System.Web.UI.WebControls.Label lblUsuario;
        protected global::System.Web.UI.WebControls.Label lblTelefono;
        protected global::System.Web.UI.WebControls.Label lblCorreo;
        protected global::System.Web.UI.WebControls.Label lblEstado;
        protected global::System.Web.UI.WebControls.Label lblMunicipio;
        protected global::System.Web.UI.WebControls.Label lblCodigoPostal;
        protected global::System.Web.UI.WebControls.Image imgProducto;
        protected global::System.Web.UI.WebControls.FileUpload duImagenEmpresa;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoClub;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtCodigoClub;
        protected global::System.Web.UI.WebControls.TextBox txtNombreEmpresa;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtNombreEmpresa;
        protected global::DevExpress.Web.ASPxComboBox ddlDisciplina;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSDisciplinas;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxComboBox cmbEstado;
        protected global::DevExpress.Web.ASPxComboBox cmbMunicipios;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoPostal;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtCodigoPostal;
        protected global::System.Web.UI.WebControls.TextBox txtCorreo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtCorreo;
        protected global::System.Web.UI.WebControls.TextBox txtTelefono;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtTelefono;
        protected global::System.Web.UI.WebControls.TextBox txtTelefonoFijo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtTelefonoFijo;
        protected global::System.Web.UI.WebControls.Button btnGuardar;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtNombre;
        protected global::System.Web.UI.WebControls.TextBox txtAPaterno;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator req_txtAPaterno;
        protected global::System.Web.UI.WebControls.TextBox txtAMaterno;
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
        protected global::DevExpress.Web.ASPxColorEdit txtColorPrincipal;
        protected global::DevExpress.Web.ASPxColorEdit txtColorSecundario;
        protected global::System.Web.UI.WebControls.Button btnConfigurarTema;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSEstados;
    }
}
