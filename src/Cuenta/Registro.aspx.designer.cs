namespace Sistema_web.Cuenta
{
    public partial class Registro
    {
        protected global::System.Web.UI.WebControls.Image imgnNegocio;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtNombreEmpresa;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtNombreEmpresa;
        protected global::DevExpress.Web.ASPxComboBox ddlTipoMembrecia;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqddlTipoMembrecia;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoPostal;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtCodigoPostal;
        protected global::System.Web.UI.WebControls.TextBox txtUsuario;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtUsuario;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtPassword;
        protected global::System.Web.UI.WebControls.TextBox txtPasswordConfirm;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtPasswordConfirm;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox checkTerminos;
        protected global::System.Web.UI.WebControls.Label lbl;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnRegistro;
        protected global::System.Web.UI.WebControls.LinkButton lbtnLogin;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSTipoMembrecia;
    }
}
