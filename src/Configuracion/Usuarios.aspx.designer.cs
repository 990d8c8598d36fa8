namespace Sistema_web.Configuracion
{
	public partial class Usuarios
	{
		protected global::DevExpress.Web.ASPxGridView gridUsuarios;
		protected global::System.Web.UI.WebControls.SqlDataSource SqlDSUsuarios;
	}
}
