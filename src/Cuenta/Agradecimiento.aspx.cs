/*
 * Shows a thank-you page themed after the club whose id is in Session["MatrizTemp"], and its
 * single button sends the visitor to the sign-in page. CargarTema reads that id, loads the club
 * and then its theme row, and sets the logo image as a side effect. It returns a <style> block
 * built from the theme colours. When no club matches, theme 1 and a stock image are used instead.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TCITools;
using Sistema_web.Modelo;


namespace Sistema_web.Cuenta
{
    public partial class Agradecimiento : System.Web.UI.Page
    {
        HttpContext context = HttpContext.Current;
        Herramientas oHerramientas = new Herramientas();

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public string CargarTema()
        {
            string styleTemaCliente = "";
            int iTema = 0;

            using (MyClubEntities db = new MyClubEntities())
            {
                // Session["MatrizTemp"] must be set before this runs; if it is missing, ToString
                // throws.
                int _idMatriz = Convert.ToInt32(context.Session["MatrizTemp"].ToString());

                ClubClubs oDatosClub = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == _idMatriz);

                if (oDatosClub != null)
                {
                    iTema = oDatosClub.OIDTema.Value;
                    if (oDatosClub.LogoTipo != null)
                    { imgnNegocio.ImageUrl = oHerramientas.ByteArrayToUrl(oDatosClub.LogoTipo); }
                    else
                    { imgnNegocio.ImageUrl = "~/Cuenta/Login/images/img-01.png"; }
                }
                else
                {
                    // This fallback theme id applies when the session id matches no club.
                    iTema = 1;
                    imgnNegocio.ImageUrl = "~/Cuenta/Login/images/img-01.png";
                }

                CatTemas oTema = db.CatTemas.FirstOrDefault(ss => ss.OIDTema == iTema);
                if (oTema != null)
                {
                    // Stored colours carry no '#', so it is prefixed here: a HexaRegistroFont of
                    // 1A2B3C gives color:#1A2B3C. Without a theme row the method returns an empty
                    // string.
                    styleTemaCliente += "<style>";
                    styleTemaCliente += "#borderraibown{ border-image: linear-gradient(100deg, #" + oTema.HexaRegistroHeaderColor1 + ", #" + oTema.HexaRegistroHeaderColor2 + ") 1; }";
                    styleTemaCliente += "#titulorgb{ background: -webkit-linear-gradient( #" + oTema.HexaRegistroHeaderColor1 + ", #" + oTema.HexaRegistroHeaderColor2 + "); }";
                    styleTemaCliente += "#titulo{ color:#" + oTema.HexaRegistroFont + "; }";
                    styleTemaCliente += "#subtitulo{ color:#" + oTema.HexaRegistroFont + "; }";
                    styleTemaCliente += "#btnLogin{ color: #" + oTema.HexaRegistroButtonFont + "; background-color:#" + oTema.HexaRegistroButtonBackground + "; }";
                    styleTemaCliente += "</style>";
                }
            }
            return styleTemaCliente;
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            // This is a plain redirect; nothing in the session is read or changed.
            Response.Redirect("~/Cuenta/iniciar-sesion.aspx");
        }
    }
}
