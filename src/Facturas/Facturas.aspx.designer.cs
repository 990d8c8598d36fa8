namespace Sistema_web.Facturas
{
    public partial class Facturas
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenCobro;
        protected global::DevExpress.Web.ASPxHiddenField hiddenTipoCobro;
        protected global::DevExpress.Web.ASPxGridView gridFacturas;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSFacturas;
        protected global::System.Web.UI.WebControls.Label lblSaldoPendienteTotal;
        protected global::System.Web.UI.WebControls.Button btnPagar;
        protected global::DevExpress.Web.ASPxPopupControl popupDocumentacion;
        protected global::DevExpress.Web.ASPxCallbackPanel callbackComprobante;
        protected global::System.Web.UI.WebControls.Image imgDocumento;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframeDocumento;
        protected global::System.Web.UI.WebControls.FileUpload uploadComprobante;
        protected global::System.Web.UI.WebControls.Button btnGuardarImagenPdf;
    }
}
