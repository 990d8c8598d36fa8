/*
 * Landing page for a failed payment. It needs only OIDClub in the query string, not a login.
 * CargarClub picks a sport image from the club's discipline. CargarTema returns a style block in
 * the session theme's colours, or only the base rules when no theme is found. The method is public
 * so the page can write it out.
 */
using Sistema_web.Modelo;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web.Facturas
{
    public partial class Pago_Fallo : System.Web.UI.Page
    {
        private HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only presence is checked; a non-numeric value makes Convert.ToInt32 below throw.
            if (Request.QueryString["OIDClub"] == null)
            {
                Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx");
            }
            else {
                CargarClub();
            }

        }
        void CargarClub()
        {
            int _OIDClub = Convert.ToInt32(Request.QueryString["OIDClub"]);
            using (MyClubEntities db = new MyClubEntities()) {

                ClubClubs oClub = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == _OIDClub);
                if (oClub != null)
                {
                    // Each of the codes 100 to 104 picks one image. Any other code, or a club that
                    // is not found, leaves the image URL unchanged.
                    switch (oClub.OidDisciplina)
                    {
                        case 100:
                            imgDeporte.ImageUrl = "../Content/images/basketball-p.jpg";
                            break;
                        case 101:
                            imgDeporte.ImageUrl = "../Content/images/Fut.jpg";
                            break;
                        case 102:
                            imgDeporte.ImageUrl = "../Content/images/volei.jpg";
                            break;
                        case 103:
                            imgDeporte.ImageUrl = "../Content/images/baseball.jpg";
                            break;
                        case 104:
                            imgDeporte.ImageUrl = "../Content/images/atletismo.jpg";
                            break;

                    }
                    
                }
                    
            }
            
        }

        public string CargarTema()
        {
            string rcss = "";
            // Back from the gateway without a session (or a theme), the page shows unthemed.
            int _OIDTema = Convert.ToInt32(context.Session["OIDTema"]);
            rcss += "<style>";
            using (MyClubEntities db = new MyClubEntities())
            {

                CatTemas clubTemas = db.CatTemas.FirstOrDefault(ss => ss.OIDTema == _OIDTema);
                // Without a theme row the colour rules are skipped, but the banner and text rules
                // below are always added.
                if (clubTemas != null)
                {
                    // Colours are stored without the hash sign; a value of 1A2B3C becomes
                    // background-color:#1A2B3C.
                    rcss += ".btn-info{ background-color:#" + clubTemas.HexaPrincipalColor + " }";
                    rcss += ".card-header{ background-color:#" + clubTemas.HexaCardHeaderBackground + "; color:#" + clubTemas.HexaCardHeaderFont + " }";
                }
                rcss += ".banner{ padding:5% }";
                rcss += "h1{ font-size:50px; color:white; }";
                rcss += "p{ font-size:18px; color:white }";

            }
            rcss += "</style>";
            return rcss;

        }
    }
}
