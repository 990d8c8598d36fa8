/*
 * Lets a signed-in company manage its training centres in a DevExpress grid. Every request first
 * checks that the session holds the company id, sending the user to login otherwise, and then
 * applies the session theme to the grid. New grid rows are stamped with that company id. Deletion
 * removes the centre whose id sits in the hidden field, and only when it also belongs to that
 * company.
 */
using DevExpress.Web;
using Sistema_web.Class;
using Sistema_web.Modelo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TCITools;

namespace Sistema_web.Configuracion
{
    public partial class Centros_de_Entrenamiento : System.Web.UI.Page
    {
		/// <summary>
		/// Captured when the page object is created, so every handler reads the session of the
		/// current request.
		/// </summary>
		private HttpContext context = HttpContext.Current;
		protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null)
            {
                CerrarSesion();
            }
            else
            {
                // CARGAR DATOS DE TEMA
                CargarTema();

                if (IsPostBack == false)
                {
                    // A fresh page starts with id 0 in the hidden field, and the delete handler
                    // reads that field.
                    hiddenCentroEntrenamiento["Oid"] = 0;
                }
            }
        }

        private void CargarTema()
        {
            Sistema_web.Class.Temas oTema = new Sistema_web.Class.Temas();
            List<string> Toolbar_Names = new List<string>(4);
            CatTemas Tema = context.Session["BaseColors"] as CatTemas;
            Toolbar_Names.Add("Nuevo");
			Toolbar_Names.Add("Editar");
			Toolbar_Names.Add("Eliminar");
			oTema.fncCargarTemaBase(Tema, gridCentrosDeTrabajo, "ToolCentrosEntrenamiento",Toolbar_Names);
		}

        private void CerrarSesion()
        {
            // The company code is read before RemoveAll clears the session, so the login page can
            // be reopened for the same company.
            string company = context.Session["company"] != null ? context.Session["company"].ToString() : "";
            context.Session.RemoveAll();
            if (company != "")
            {
                Response.Redirect("~/Cuenta/iniciar-sesion.aspx?company=" + company);
            }
            else
            {
                Response.Redirect("~/Cuenta/iniciar-sesion.aspx");
            }
        }


		protected void gridCentrosDeTrabajo_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
		{
			e.NewValues["OidClub"] = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
		}

		protected void btnEliminarCentro_Click(object sender, EventArgs e)
		{
			// Borrar centro de entrenamiento
			int OIDCentroEntrenamiento = Convert.ToInt32(hiddenCentroEntrenamiento["Oid"].ToString());
			int OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

			using (MyClubEntities Entity = new MyClubEntities())
			{
				// Matching on both ids means a centre of another company is never removed, even if
				// the hidden field carries its id; with no match the data stays unchanged.
				var CentroEntrenamiento = Entity.ClubClubsCentrosEntrenamiento.FirstOrDefault(ss => ss.Oid == OIDCentroEntrenamiento && ss.OidClub == OIDEmpresa);
				if(CentroEntrenamiento != null)
				{
					Entity.ClubClubsCentrosEntrenamiento.Remove(CentroEntrenamiento);
					Entity.SaveChanges();
				}
			}

		}
	}
}
