namespace Sistema_web.Facturas
{
    public partial class Facturas_Clubes
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenPago;
        protected global::DevExpress.Web.ASPxGridView gridFacturasClubes;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSClubes;
        protected global::DevExpress.Web.ASPxPopupControl popupComprobante;
        protected global::DevExpress.Web.ASPxUploadControl uploadComprobante;
    }
}
