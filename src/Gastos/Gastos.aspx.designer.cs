namespace Sistema_web.Gastos
{
    public partial class Gastos
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenGastos;
        protected global::DevExpress.Web.ASPxGridView gridGastos;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSGastos;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSTipoGastos;
        protected global::DevExpress.Web.ASPxPopupControl popupEliminar;
        protected global::DevExpress.Web.ASPxButton btnEliminarGasto;
        protected global::DevExpress.Web.ASPxButton btnCancelarGasto;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingPanel;
    }
}
