/*
 * Backs a grid of medical-history records in the same way as the sports page. A missing club in
 * session clears the session and redirects to login, keeping the company value if there is one.
 * Otherwise the theme is applied on every request. Inserts take the session's user id as the
 * student id.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DevExpress.Web;
using Sistema_web.Class;
using Sistema_web.Modelo;

namespace Sistema_web.Historial
{
    public partial class Medico : System.Web.UI.Page
    {
        HttpContext context = HttpContext.Current;


        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null)
            {
                CerrarSesion();
            }
            else
            {
                CargarTema();
            }
        }

        private void CargarTema()
        {
            Temas metodo = new Temas();
            List<string> listaTooltip = new List<string>(4);

            CatTemas cTemas = context.Session["BaseColors"] as CatTemas;
            listaTooltip.Add("Nuevo");
            listaTooltip.Add("Editar");
            listaTooltip.Add("Eliminar");
            metodo.fncCargarTemaBase(cTemas, gridHistorialMedico, "ToolHistorialMedico", listaTooltip);
        }
        private void CerrarSesion()
        {
            // Read before the session is cleared, since RemoveAll would erase it.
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


        protected void gridHistorialMedico_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // A null session value converts to 0, not to an exception.
            e.NewValues["OIDAlumno"] = Convert.ToInt32(context.Session["OIDUsuario"]);

        }
    }
}
