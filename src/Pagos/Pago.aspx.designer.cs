namespace Sistema_web.Pagos
{
    public partial class Pago
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl form1;
        protected global::System.Web.UI.WebControls.Image imgLogo;
        protected global::System.Web.UI.WebControls.Label lblNombreClubDeportivo;
        protected global::System.Web.UI.WebControls.Label lblDescripcion;
        protected global::System.Web.UI.WebControls.Label lblimp;
        protected global::System.Web.UI.HtmlControls.HtmlInputText nom;
        protected global::System.Web.UI.HtmlControls.HtmlInputText con;
        protected global::System.Web.UI.HtmlControls.HtmlInputText @ref;
        protected global::System.Web.UI.HtmlControls.HtmlInputText imp;
        protected global::System.Web.UI.HtmlControls.HtmlInputText ema;
        protected global::System.Web.UI.HtmlControls.HtmlInputText urlOk;
        protected global::System.Web.UI.HtmlControls.HtmlInputText urlKo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText autoBack;
    }
}
