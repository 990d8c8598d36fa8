/*
 * Requires an OIDEmpresa session value, redirecting to Default.aspx without it, and otherwise
 * styles gridAlumnosCargos from the session's BaseColors theme.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sistema_web.Modelo;
using DevExpress.Web;

namespace Sistema_web.Membresias
{
    public partial class Pagos : System.Web.UI.Page
    {
        /// <summary>
        /// Captured when the page object is constructed, so it refers to that request's context.
        /// </summary>
        System.Web.HttpContext context = System.Web.HttpContext.Current;
        protected void Page_Load(object sender, EventArgs e)
        {

            if (context.Session["OIDEmpresa"] == null)
            {

                Response.Redirect("~/Default.aspx");
            }

            else
            {
                CargarTemaBase();
            }

           
        }

        private void CargarTemaBase()
        {
            Class.Temas temas = new Class.Temas();
            Sistema_web.Modelo.CatTemas miTema = context.Session["BaseColors"] as Sistema_web.Modelo.CatTemas;
            temas.fncCargarTemaBase(miTema, gridAlumnosCargos);
        }


    }
}
