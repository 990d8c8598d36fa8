namespace Sistema_web.AlumnosySocios
{
    public partial class Facturacion
    {
        protected global::DevExpress.Web.ASPxGridView gridPagosPendientes;

        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSPagosPendientes;

        protected global::System.Web.UI.WebControls.RadioButton rbtnTotal;

        protected global::System.Web.UI.WebControls.RadioButton rbtnPersonalizado;

        protected global::System.Web.UI.WebControls.Label lblTotalApagar;

        protected global::System.Web.UI.WebControls.TextBox txtTotalPersonalizado;

        protected global::System.Web.UI.WebControls.Button btnPagar;
    }
}
