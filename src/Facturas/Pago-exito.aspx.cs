/*
 * Landing page for a successful payment. It requires a logged-in company. It offers CargarTema,
 * which returns a style block with the session theme's button and card-header colours and fixed
 * banner and text rules.
 */
using Sistema_web.Modelo;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web.Facturas
{
    public partial class Pago_exito : System.Web.UI.Page
    {
        private HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null) { Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx"); }
        }

        public string CargarTema()
        {
            string rcss = "";
            int _OIDTema = Convert.ToInt32(context.Session["OIDTema"].ToString());
            rcss += "<style>";
            // Inside this block, context names the database context, hiding the HttpContext field.
            using (MyClubEntities context = new MyClubEntities()) {

                CatTemas clubTemas = context.CatTemas.FirstOrDefault(ss => ss.OIDTema == _OIDTema);
                rcss += ".btn-info{ background-color:#" + clubTemas.HexaPrincipalColor + " }";
                rcss += ".card-header{ background-color:#" + clubTemas.HexaCardHeaderBackground + "; color:#" + clubTemas.HexaCardHeaderFont + " }";
                rcss += ".banner{ padding:5% }";
                rcss += "h1{ font-size:50px; color:white; }";
                rcss += "p{ font-size:18px; color:white }";

            }
            rcss += "</style>";
            return rcss;

        }
    }
}
