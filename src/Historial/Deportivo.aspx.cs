/*
 * Backs a grid of sports-history records. With no club in session, it clears the session and sends
 * the user to login, keeping the company value in the login URL. Otherwise it applies the theme on
 * every request. New records take the session's user id as the student id.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DevExpress.Web;
using Sistema_web.Class;
using Sistema_web.Modelo;

namespace Sistema_web.Historial
{
    public partial class Deportivo : System.Web.UI.Page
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
            metodo.fncCargarTemaBase(cTemas, gridHistorialDeportivoAlumno, "ToolHistorialDeportivo", listaTooltip);


        }
        private void CerrarSesion()
        {
            // The company is read before RemoveAll because clearing the session erases it too.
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


        protected void gridHistorialDeportivoAlumno_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Convert.ToInt32 on a null object gives 0, so a missing user id stores 0 instead of
            // throwing.
            e.NewValues["OIDAlumno"] = Convert.ToInt32(context.Session["OIDUsuario"]);
           
        }
    }
}
