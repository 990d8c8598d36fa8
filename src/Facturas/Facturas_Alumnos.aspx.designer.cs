namespace Sistema_web.Facturas
{
    public partial class Facturas_Alumnos
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenPago;
        protected global::DevExpress.Web.ASPxGridView gridPagosAlumnos;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDPagosAlumnos;
        protected global::DevExpress.Web.ASPxPopupControl popupComprobante;
        protected global::DevExpress.Web.ASPxUploadControl uploadComprobante;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;
        protected global::DevExpress.Web.ASPxPopupControl popupImprimir;
        protected global::System.Web.UI.HtmlControls.HtmlInputText fechaD;
        protected global::System.Web.UI.HtmlControls.HtmlInputText fechaH;
        protected global::DevExpress.Web.ASPxButton btnImprimir;
        protected global::DevExpress.Web.ASPxPopupControl popupCorreo;
        protected global::System.Web.UI.WebControls.TextBox txtPara;
        protected global::System.Web.UI.WebControls.TextBox txtCC;
        protected global::System.Web.UI.WebControls.TextBox txtAsunto;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtDesdeCuandoCorreo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtHastaCuandoCorreo;
        protected global::DevExpress.Web.ASPxButton btnEnviar;
        protected global::DevExpress.Web.ASPxButton btnCancelar;
    }
}
