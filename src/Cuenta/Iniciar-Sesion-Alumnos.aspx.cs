/*
 * Signs a ClubAlumnos record into a club by club code, e-mail and NIP, then fills the session and
 * opens the Alumnosysocios dashboard. The link button calls BuscarResultadoBusqueda, which skips
 * the form when the session already holds OIDClub. Otherwise it resolves the club, then the active
 * record inside it, then the parent club id, and redirects. Each failure keeps the user on the
 * page with a message in lblError.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sistema_web.Modelo;
using TCITools;


namespace Sistema_web.Cuenta
{
    public partial class Iniciar_Sesion_Alumnos : System.Web.UI.Page
    {
        Herramientas herramientas = new Herramientas();
        HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
       
        protected void lbtnIniciarSesion_Click(object sender, EventArgs e)
        {
            BuscarResultadoBusqueda();
        }

        public void BuscarResultadoBusqueda()
        {            
            // Only OIDClub is checked, so any session that already set it skips the form,
            // whichever sign-in page set it.
            if (context.Session["OIDClub"] != null)
            {
                Response.Redirect("~/Alumnosysocios/Dashboard.aspx");
            }
            else { 
                using (MyClubEntities db = new MyClubEntities())
                {
                    string _CodigoClub = txtCodigoClub.Text.Trim();
                    ClubClubs oClub = db.ClubClubs.FirstOrDefault(ss => ss.CodigoClub == _CodigoClub);
                    if (oClub != null)
                    {
                        // NIP and e-mail are compared after trimming on both sides, and only
                        // active rows of the found club count; the first match wins.
                        ClubAlumnos UsuarioSistema = db.ClubAlumnos.FirstOrDefault(ss => ss.Activo == true 
                                                                                         && ss.NIP.Trim() == txtNip.Text.Trim() 
                                                                                         && ss.CorreoElectronico.Trim() == txtCorreo.Text.Trim()
                                                                                         && ss.OidClub == oClub.OidClub
                                                                                    );

                        if (UsuarioSistema != null)
                        {
                            // OIDMatriz holds the parent club. A club flagged EsMatriz is its own
                            // parent; otherwise the assignment row linking it to a different
                            // parent supplies the id, and 0 means none was found.
                            if (oClub.EsMatriz.Value)
                            {
                                context.Session["OIDMatriz"] = oClub.OidClub;
                                context.Session["EsMatriz"] = true;
                            }
                            else
                            {
                                OpeEmpresasAsignadas o = db.OpeEmpresasAsignadas.FirstOrDefault(ss => ss.OIDEmpresaAsignada == oClub.OidClub && ss.OIDEmpresaNodriza != oClub.OidClub);
                                context.Session["OIDMatriz"] = o != null ? o.OIDEmpresaNodriza : 0;
                                context.Session["EsMatriz"] = false;
                            }

                            context.Session["UsuarioLogeado"] = UsuarioSistema;
                            context.Session["OIDClub"] = UsuarioSistema.OidClub;
                            context.Session["OIDAlumno"] = UsuarioSistema.OIDAlumnos;
                            context.Session["OIDTema"] = oClub.OIDTema;
                            context.Session["NombreClub"] = oClub.Nombre.Trim();

                            // Timeout is in minutes, so 1440 keeps the session alive through 24
                            // hours without requests.
                            context.Session.Timeout = 1440;
                            Response.Redirect("~/Alumnosysocios/Dashboard.aspx");
                        }
                        else
                        {
                            lblError.Visible = true;
                            lblError.Text = "Usuario y/o NIP";
                        }
                    }
                    else {
                        // Reached when the trimmed code matches no club, so no ClubAlumnos lookup
                        // is made.
                        lblError.Visible = true;
                        lblError.Text = "Este código no está asociado ningún club";
                    }


                }
            }            
        }
    }
}
