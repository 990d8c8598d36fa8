namespace Sistema_web.Configuracion
{
    public partial class Empresas
    {
        protected global::DevExpress.Web.ASPxHiddenField hiddenEmpresa;
        protected global::DevExpress.Web.ASPxHiddenField hiddenCursosVisualizaciones;
        protected global::DevExpress.Web.ASPxGridView gridEmpresas;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSEmpresas;
    }
}
