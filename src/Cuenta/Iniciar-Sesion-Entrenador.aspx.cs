/*
 * Signs a ClubEntrenadores record into a club by club code, e-mail and a numeric NIP, then opens
 * the attendance page. The link button calls BuscarResultadoBusqueda, which skips everything when
 * OIDClub is already in the session. Otherwise it parses the NIP, finds the club by its code and
 * then the active ClubEntrenadores row inside it. It stores the club, OIDEntrenador and
 * parent-club ids in the session, and each failure leaves the user on the page with a message in
 * lblError.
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
    public partial class Iniciar_Sesion_Entrenador : System.Web.UI.Page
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
            // Only OIDClub is checked, so a session opened by another sign-in page that sets
            // OIDClub also lands on the attendance page.
            if (context.Session["OIDClub"] != null)
            {
                Response.Redirect("~/Entrenamientos/Asistencias.aspx");
            }
            else { 
                using (MyClubEntities db = new MyClubEntities())
                {
                    string _CodigoClub = txtCodigoClub.Text.Trim();
                    int _NIP;
                    // NIP is compared as an integer. Non-numeric input such as "12a4" fails before
                    // any query and gets the same message as a wrong password, and leading zeros
                    // drop out: "0042" matches 42.
                    if (!int.TryParse(txtNip.Text.Trim(), out _NIP))
                    {
                        lblError.Visible = true;
                        lblError.Text = "Usuario y/o Contraseña incorrectos";
                        return;
                    }

                    ClubClubs oClub = db.ClubClubs.FirstOrDefault(ss => ss.CodigoClub == _CodigoClub);
                    if (oClub != null)
                    {
                        ClubEntrenadores UsuarioSistema = db.ClubEntrenadores.FirstOrDefault(ss => ss.Activo == true
                                                                                         && ss.NIP == _NIP
                                                                                         && ss.CorreoElectronico.Trim() == txtCorreo.Text.Trim()
                                                                                         && ss.OidCLub == oClub.OidClub
                                                                                    );

                        if (UsuarioSistema != null)
                        {
                            // This is the same parent-club rule as the student sign-in: the club's
                            // own id when EsMatriz is set, else the differing parent from
                            // OpeEmpresasAsignadas, or 0 when there is none.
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
                            context.Session["OIDClub"] = UsuarioSistema.OidCLub;
                            context.Session["OIDEntrenador"] = UsuarioSistema.Oid;
                            context.Session["OIDTema"] = oClub.OIDTema;
                            context.Session["NombreClub"] = oClub.Nombre.Trim();

                            // 1440 minutes lets the session survive a full day without requests.
                            context.Session.Timeout = 1440;
                            Response.Redirect("~/Entrenamientos/Asistencias.aspx");
                        }
                        else
                        {
                            lblError.Visible = true;
                            lblError.Text = "Usuario y/o Contraseña incorrectos";
                        }
                    }
                    else {
                        // The code matches no club; by this point the NIP has already passed the
                        // numeric check.
                        lblError.Visible = true;
                        lblError.Text = "Este código no está asociado ningún club";
                    }

                }
            }            
        }
    }
}
