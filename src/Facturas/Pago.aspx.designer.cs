namespace Sistema_web.Facturas
{
    public partial class Pago
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl form1;
        protected global::System.Web.UI.HtmlControls.HtmlTable tableCobros;
        protected global::System.Web.UI.WebControls.Label lblSubTotal;
        protected global::System.Web.UI.WebControls.Label lblTotal;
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
