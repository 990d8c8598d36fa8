/*
 * Serves a logged-in student's profile page. On first load it fills read-only labels from the
 * student's club record and editable text boxes from the student record, both looked up by ids
 * held in session state. One button saves the edited name, surname, email and mobile phone, and
 * another replaces the student's NIP with the value typed in. Each step opens its own short-lived
 * MyClubEntities context, so no entity is carried between requests.
 */
using Sistema_web.Modelo;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TCITools;

namespace Sistema_web.Cuenta
{
    public partial class Perfil_Alumno : System.Web.UI.Page
    {
        /// <summary>
        /// Captured when the page instance is created for the request; every session read below
        /// goes through it.
        /// </summary>
        HttpContext context = HttpContext.Current;

        private Modelo.OpeUsuarios oUsuario;
        private System.IO.FileInfo fileInfo;
        private static string fileName;
        bool DisponibleCodigoEmpresa = false;
        int idEntidadFederativa = 0;
        #region Página
        Herramientas oHerr = new TCITools.Herramientas();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both session ids are required; a single-argument Response.Redirect ends the
            // response, so the loading below does not run for a visitor without them.
            if (context.Session["OIDClub"] == null || context.Session["OIDAlumno"] == null)
            {
                Response.Redirect("~/Alumnosysocios/Dashboard.aspx");
            }

            // Loading only on the first request keeps the user's edits in the text boxes on
            // postback, so the save handler reads what was typed rather than reloaded values.
            if (!IsPostBack)
            {
                fncCargarDatosEmpresa();
                fncCargarDatosUsuario();
            }
        }

        private void fncCargarDatosUsuario()
        {
            if (context.Session["OIDAlumno"] != null)
            {
                int OIDUsuario = 0;
                OIDUsuario = Convert.ToInt32(context.Session["OIDAlumno"].ToString());

                using (MyClubEntities oDM = new Modelo.MyClubEntities())
                {
                    ClubAlumnos oUsuario = oDM.ClubAlumnos.Where(ss => ss.OIDAlumnos == OIDUsuario).FirstOrDefault();
                    if (oUsuario != null)
                    {
                        // Null columns are shown as empty strings and stored values are trimmed
                        // for display.
                        txtNombre.Text = oUsuario.Nombre != null ? oUsuario.Nombre.Trim() : "";
                        txtAPaterno.Text = oUsuario.Apellidos != null ? oUsuario.Apellidos.Trim() : "";
                        txtCorreoUsuario.Text = oUsuario.CorreoElectronico != null ? oUsuario.CorreoElectronico.Trim() : "";
                        txtTelefonoUsuario.Text = oUsuario.TelMovil != null ? oUsuario.TelMovil.Trim() : "";
                    }
                }
            }
        }

        private void fncCargarDatosEmpresa()
        {
            if (context.Session["OIDClub"] != null)
            {
                int OIDEmpresa = 0;
                OIDEmpresa = Convert.ToInt32(context.Session["OIDClub"].ToString());
                using (MyClubEntities oDM = new Modelo.MyClubEntities())
                {
                    ClubClubs oEmpresa = (from ss in oDM.ClubClubs where ss.OidClub == OIDEmpresa select ss).SingleOrDefault();

                    // A stored logo is turned into an image URL from its bytes; a null logo falls
                    // back to the default picture.
                    imgPerfil.ImageUrl = oEmpresa.LogoTipo == null ? "~/Content/img/DEFAULT.jpeg" : oHerr.ByteArrayToUrl(oEmpresa.LogoTipo);
                    lblUsuario.Text = oEmpresa.Nombre.Trim();
                    lblTelefono.Text = oEmpresa.TelMovil == null ? "" : oEmpresa.TelMovil.Trim();
                    lblCorreo.Text = oEmpresa.CorreoElectronico == null ? "" : oEmpresa.CorreoElectronico.Trim();
                    // A postal code of 0 shows the placeholder text "@CP"; any other value, e.g.
                    // 44100, is shown as "44100".
                    lblCodigoPostal.Text = oEmpresa.CP != 0 ? oEmpresa.CP.ToString() : "@CP";

                }
            }
        }
        #endregion
        #region Eventos

        protected void btnGuardarDatosUsuario_Click(object sender, EventArgs e)
        {
            if (context.Session["OIDAlumno"] != null)
            {
                int OIDUsuario = 0;
                OIDUsuario = Convert.ToInt32(context.Session["OIDAlumno"].ToString());

                using (MyClubEntities oDM = new Modelo.MyClubEntities())
                {
                    bool estabanNulos = false;
                    ClubAlumnos oUsuario = oDM.ClubAlumnos.Where(ss => ss.OIDAlumnos == OIDUsuario).FirstOrDefault();
                    if (oUsuario != null)
                    {
                        // Must be read before the name is overwritten below, since afterwards it
                        // is never null; a null name marks a first-time profile completion.
                        estabanNulos = oUsuario.Nombre == null ? true : false;
                        oUsuario.Nombre = txtNombre.Text.Trim();
                        oUsuario.Apellidos = txtAPaterno.Text.Trim();
                        oUsuario.CorreoElectronico = txtCorreoUsuario.Text.Trim();
                        oUsuario.TelMovil = txtTelefonoUsuario.Text.Trim();
                        // Commits the student's fields before the club record is touched.
                        oDM.SaveChanges();
                        // Only on first completion is the club's Responsable set to name and
                        // surname joined by a space, e.g. "Ana" and "López" give "Ana López";
                        // later edits leave it as it is.
                        if (estabanNulos)
                        {
                            // The club is found through the student's own OidClub, not the OIDClub
                            // held in session.
                            ClubClubs oEmpresa = (from ss in oDM.ClubClubs where ss.OidClub == oUsuario.OidClub select ss).FirstOrDefault();
                            oEmpresa.Responsable = txtNombre.Text.Trim() + " " + txtAPaterno.Text.Trim();
                            //NOMBRE + ' ' + APELLIDO
                            oDM.SaveChanges();
                        }
                    }
                }
            }
        }

        protected void btnResetearPassword_Click(object sender, EventArgs e)
        {
            if (context.Session["OIDAlumno"] != null)
            {
                int OIDUsuario = Convert.ToInt32(context.Session["OIDAlumno"].ToString());

                using (MyClubEntities db = new MyClubEntities())
                {
                    var oUsuario = db.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == OIDUsuario);
                    if (oUsuario != null)
                    {
                        //El alumno inicia sesión con su NIP
                        oUsuario.NIP = txtContraseniaNueva.Text.Trim();
                        // Only txtContraseniaNueva is read here; this handler never reads
                        // txtConfirmarContrasenia.
                        db.SaveChanges();
                    }
                }
            }
        }
        #endregion
    }
}
