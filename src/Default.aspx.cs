/*
 * Gates access to the page: it requires a signed-in user and company in session, and sends any
 * company without a logo to the profile page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sistema_web.Modelo;

namespace Sistema_web
{
    public partial class Default : System.Web.UI.Page
    {
        private HttpContext context = HttpContext.Current;
        protected void Page_Load(object sender, EventArgs e)
        {
            ValidarSesion();
        }
        private void ValidarSesion()
        {
            // Response.Redirect ends the request, so the lookups below run only when both session
            // keys are present.
            if (context.Session["OIDUsuario"] == null || context.Session["OIDEmpresa"] == null)
            {
                context.Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx");
            }

            using (MyClubEntities dc = new MyClubEntities())
            {
                int _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
                ClubClubs oEmpresa = dc.ClubClubs.FirstOrDefault(ss => ss.OidClub == _OIDEmpresa);
                if (oEmpresa.LogoTipo == null)
                {
                    // The path check keeps a request whose path already contains Perfil from being
                    // redirected again.
                    if (!this.Page.Request.FilePath.Contains("Perfil"))
                    {
                        Response.Redirect("~/Cuenta/Perfil-Usuario.aspx");
                    }
                }


            }
        }
    }
}
