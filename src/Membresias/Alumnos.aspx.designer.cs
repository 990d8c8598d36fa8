namespace Sistema_web.Membresias
{
    public partial class Alumnos
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenAlumno;
        protected global::DevExpress.Web.ASPxGridView gridAlumnosMembrecias;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSAlumnosMembrecias;
        protected global::DevExpress.Web.ASPxPopupControl popupEliminar;
        protected global::DevExpress.Web.ASPxButton btnEliminarAlumno;
        protected global::DevExpress.Web.ASPxButton btnCancelarEliminar;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSMembrecias;
        protected global::DevExpress.Web.ASPxPopupControl popupNuevo;
        protected global::DevExpress.Web.ASPxComboBox ddlAlumnos;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSAlumnosClub;
        protected global::DevExpress.Web.ASPxComboBox ddlTipoMembrecia;
        protected global::System.Web.UI.WebControls.TextBox txtNumControl;
        protected global::System.Web.UI.WebControls.TextBox txtDescuentoAutorizado;
        protected global::System.Web.UI.WebControls.CheckBox chkActivo;
        protected global::DevExpress.Web.ASPxButton btnGuardarNuevo;
        protected global::DevExpress.Web.ASPxButton btnCancelarNuevo;
        protected global::DevExpress.Web.ASPxPopupControl popupSuspender;
        protected global::DevExpress.Web.ASPxCallbackPanel callBackSuspension;
        protected global::System.Web.UI.WebControls.TextBox txtFechaSuspension;
        protected global::System.Web.UI.WebControls.TextBox txtUsuarioSuspension;
        protected global::System.Web.UI.WebControls.TextBox txtMotivoSuspension;
        protected global::DevExpress.Web.ASPxButton btnSuspender;
        protected global::DevExpress.Web.ASPxButton btnCancelarEdicion;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSUsuarios;
        protected global::DevExpress.Web.ASPxPopupControl popupPagar;
        protected global::System.Web.UI.WebControls.Label lblTxtMensaje;
        protected global::System.Web.UI.WebControls.ImageButton btnConfirmarPagar;
        protected global::DevExpress.Web.ASPxButton btnCancelarPagar;
        protected global::DevExpress.Web.ASPxPopupControl popupBaja;
        protected global::DevExpress.Web.ASPxCallbackPanel callbackBaja;
        protected global::System.Web.UI.WebControls.TextBox txtFechaBaja;
        protected global::System.Web.UI.WebControls.TextBox txtUsuarioBaja;
        protected global::System.Web.UI.WebControls.TextBox txtMotivoBaja;
        protected global::DevExpress.Web.ASPxButton btnConfirmarBaja;
        protected global::DevExpress.Web.ASPxButton btnCancelarBaja;
    }
}
