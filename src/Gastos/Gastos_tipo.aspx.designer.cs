namespace Sistema_web.Gastos
{
    public partial class Gastos_tipo
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenTipoGastos;
        protected global::DevExpress.Web.ASPxGridView gridGastosTipo;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSTipoGastos;
        protected global::DevExpress.Web.ASPxPopupControl popupEliminar;
    }
}
