namespace Sistema_web
{
    public partial class Site
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::DevExpress.Web.ASPxLoadingPanel LoadingSiteMaster;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblContadorAvisos;
        protected global::System.Web.UI.WebControls.Repeater repeaterMensajes;
        protected global::System.Web.UI.WebControls.Label lblNombreUsuario;
        protected global::System.Web.UI.WebControls.Image imgUsuario;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected global::System.Web.UI.WebControls.LinkButton btnLogOut;
    }
}
