namespace Sistema_web.Inscripciones
{
    public partial class Alumnos
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image imgDeporte;
        protected global::System.Web.UI.WebControls.Image imgLogoClub;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl menu2ul;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl menu3ul;
        protected global::System.Web.UI.WebControls.TextBox txtNombreAlumno;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtNombreAlumno;
        protected global::System.Web.UI.WebControls.TextBox txtApellidos;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtApellidos;
        protected global::System.Web.UI.WebControls.DropDownList ddlGenero;
        protected global::System.Web.UI.WebControls.TextBox txtCorreoElectronico;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtCorreoElectronico;
        protected global::System.Web.UI.WebControls.Label lblNIP;
        protected global::System.Web.UI.WebControls.TextBox txtNIP;
        protected global::System.Web.UI.WebControls.TextBox txtFechaNacimiento;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtFechaNacimiento;
        protected global::System.Web.UI.WebControls.TextBox txtCurp;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtCurp;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udtPanel;
        protected global::System.Web.UI.WebControls.Panel pnlTipoMembrecia;
        protected global::System.Web.UI.WebControls.RadioButton chkAcademia;
        protected global::System.Web.UI.WebControls.RadioButton chkPersonalizado;
        protected global::System.Web.UI.WebControls.RadioButton chkAmbas;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMembreciaAcademia;
        protected global::System.Web.UI.WebControls.DropDownList ddlMembreciaAcademia;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMembreciaPersonalizado;
        protected global::System.Web.UI.WebControls.DropDownList ddlMembreciaPersonalizada;
        protected global::System.Web.UI.WebControls.Image imgFotoAlumno;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframeFotoAlumno;
        protected global::System.Web.UI.WebControls.FileUpload fuFotoAlumno;
        protected global::System.Web.UI.WebControls.TextBox txtTelefonoMovil;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtTelefonoMovil;
        protected global::System.Web.UI.WebControls.TextBox txtTelefonoFijo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtTelefonoFijo;
        protected global::System.Web.UI.WebControls.TextBox txtFechaIngreso;
        protected global::System.Web.UI.WebControls.Image imgCurp;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframeCurp;
        protected global::System.Web.UI.WebControls.FileUpload fileUpCurp;
        protected global::System.Web.UI.WebControls.Image imgActaNacimiento;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframeActaNacimiento;
        protected global::System.Web.UI.WebControls.FileUpload fileUpActaNacimiento;
        protected global::System.Web.UI.WebControls.Image imgIdentificacion;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframeIdentificacion;
        protected global::System.Web.UI.WebControls.FileUpload fuIdentificacion;
        protected global::System.Web.UI.HtmlControls.HtmlButton siguientepaso2;
        protected global::System.Web.UI.WebControls.TextBox txtNombreTutor;
        protected global::System.Web.UI.WebControls.TextBox txtTelefonoFijoTutor;
        protected global::System.Web.UI.WebControls.TextBox txtTelefonoMovilTutor;
        protected global::System.Web.UI.WebControls.TextBox txtCorreoElectronicoTutor;
        protected global::System.Web.UI.WebControls.Image imgINETutor;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframeINETutor;
        protected global::System.Web.UI.WebControls.FileUpload fuINETutor;
        protected global::System.Web.UI.WebControls.TextBox txtComentariosTutor;
        protected global::System.Web.UI.WebControls.TextBox txtTipoServiciosMedicos;
        protected global::System.Web.UI.WebControls.TextBox txtPolizaServiciosMedicos;
        protected global::System.Web.UI.WebControls.TextBox txtInstitucion;
        protected global::System.Web.UI.WebControls.TextBox txtInstitucionTelefono;
        protected global::System.Web.UI.WebControls.TextBox txtInstitucionEntrenador;
        protected global::System.Web.UI.WebControls.Button btnGuardar;
    }
}
