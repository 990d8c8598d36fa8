/*
 * Serves the company list of the signed-in organisation and lets it cancel or suspend one of those
 * companies. Page_Init sends users with no signed-in organisation back to the start page and, on a
 * first request, zeroes both hidden fields. Page_Load does the same redirect when the session
 * company is missing or the session role lacks VerEmpresas. Both button handlers read the chosen
 * company from the hidden field and update it only when an OpeEmpresasAsignadas row links it to
 * the signed-in organisation, then reload the page.
 */
using DevExpress.Web;
using Sistema_web.Modelo;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web.Configuracion
{
    public partial class Empresas : System.Web.UI.Page
    {
		private HttpContext context = HttpContext.Current;
		private void Page_Init(object sender, System.EventArgs e)
		{

			// DEFAULT
			if (context.Session["OIDEmpresaLogeada"] == null)
			{
				Response.Redirect("~/Default.aspx");
			}
			// Callbacks are excluded as well as postbacks, so grid callbacks don't reset the
			// chosen company to 0.
			if (!IsPostBack && !IsCallback)
			{
				hiddenEmpresa["OIDEmpresa"] = 0;
				hiddenCursosVisualizaciones["OIDCursosVisualizaciones"] = 0;

			}

			// Setear si tendra acceso completo a la configuracion basica
			CargarTemaBase();
			ValidarControles();
		}

		// VALIDAR CONTROLES
		private bool ValidarControles()
		{
			// Throws when EsMatriz is missing from the session, because ToString is called on it
			// directly.
			return Convert.ToBoolean(context.Session["EsMatriz"].ToString());
		}

		private void CargarTemaBase()
		{
		}

		protected void Page_Load(object sender, EventArgs e)
        {

            if (context.Session["OIDEmpresa"] == null)
            {
                Response.Redirect("~/Default.aspx");
            }
            else
            {

                // Verificar si tiene el permiso
                OpeUsuariosRoles Permisos = context.Session["RolUsuario"] as OpeUsuariosRoles;
                if (Permisos.VerEmpresas == false)
                {
                    Response.Redirect("~/Default.aspx");
                }

            }
        }

        protected void btnBaja_Click(object sender, EventArgs e)
        {
            int idEmpresa = Convert.ToInt32(hiddenEmpresa["OIDEmpresa"].ToString());
            int idEmpresaLogeada = Convert.ToInt32(context.Session["OIDEmpresaLogeada"].ToString());
            using (MyClubEntities Entity = new MyClubEntities())
            {
                // Only a company of the signed-in organisation, as the list shows them.
                ClubClubs Empresa = Entity.ClubClubs.FirstOrDefault(ss => ss.OidClub == idEmpresa
                    && Entity.OpeEmpresasAsignadas.Any(a => a.OIDEmpresaAsignada == ss.OidClub && a.OIDEmpresaNodriza == idEmpresaLogeada));
                if (Empresa != null)
                {
                    // The Baja flag, its date and an empty reason are saved together in one
                    // SaveChanges call.
                    Empresa.Baja = true;
                    Empresa.FechaBaja = DateTime.Now;
                    Empresa.MotivoBaja = "";
                    Entity.SaveChanges();
                }
            }
            // Reloading the same URL as a fresh GET shows the new state and, being a first
            // request, resets the hidden fields to 0.
            Response.Redirect(Request.RawUrl);
        }

        protected void btnSuspender_Click(object sender, EventArgs e)
        {
            int idEmpresa = Convert.ToInt32(hiddenEmpresa["OIDEmpresa"].ToString());
            int idEmpresaLogeada = Convert.ToInt32(context.Session["OIDEmpresaLogeada"].ToString());
            using (MyClubEntities Entity = new MyClubEntities())
            {
                // Only a company of the signed-in organisation, as the list shows them.
                ClubClubs Empresa = Entity.ClubClubs.FirstOrDefault(ss => ss.OidClub == idEmpresa
                    && Entity.OpeEmpresasAsignadas.Any(a => a.OIDEmpresaAsignada == ss.OidClub && a.OIDEmpresaNodriza == idEmpresaLogeada));
                if (Empresa != null)
                {
                    Empresa.Suspendido = true;
                    Empresa.SuspendidoFecha = DateTime.Now;
                    Empresa.SuspendidoMotivo = "";
                    Entity.SaveChanges();
                }
            }
            Response.Redirect(Request.RawUrl);
        }

        public System.DateTime EndOfDay(DateTime d)
        {
            // Builds the last second of the day by appending 23:59:59 to the short date text and
            // parsing it, so any day at 10:15 becomes that same day at 23:59:59.
            return DateTime.Parse(d.ToShortDateString().Trim() + " 23:59:59");
        }
    }
}
