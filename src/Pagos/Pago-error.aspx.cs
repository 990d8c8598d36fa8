/*
 * Error page that Pago.aspx.cs names as its failure URL; its button sends the user back to a page
 * chosen by whichever session key is set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web.Pagos
{
    public partial class Pago_error : System.Web.UI.Page
    {
        private HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            if(context.Session["OIDClub"] == null && context.Session["OIDEmpresa"] == null)
            {
                Response.Redirect("~/Index.aspx");
            }

            // Response.Redirect ends the response, so the first matching branch wins: with both
            // OIDClub and OIDEmpresa set, the club page is chosen.
            if (context.Session["OIDClub"] != null)
            {
                Response.Redirect("~/AlumnosySocios/Facturacion.aspx");
            }

            if (context.Session["OIDEmpresa"] != null)
            {
                Response.Redirect("~/Facturas/Facturas.aspx");
            }
        }
    }
}
