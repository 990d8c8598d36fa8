/*
 * The load handler only checks the session. With no club in session it clears the session and
 * redirects to login, adding the saved company value when there is one.
 */
using System;
using System.Data.Entity;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sistema_web.Modelo;

namespace Sistema_web.Informacion.Alumnos
{
    public partial class Dashboard : System.Web.UI.Page
    {
        HttpContext context = HttpContext.Current;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null)
            {
                // The company value must be captured before RemoveAll wipes it.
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
        }
    }
}
