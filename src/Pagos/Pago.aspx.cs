/*
 * Builds a payment request for the signed-in student. The amount comes from the imp query value,
 * the club and student rows supply the logo, name and email, and the next folio goes into a
 * reference string. These values and absolute success and failure URLs fill the form's input
 * controls; the page writes nothing to the database.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sistema_web.Modelo;
using System.Data;

namespace Sistema_web.Pagos
{
    public partial class Pago : System.Web.UI.Page
    {
        private HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without the student's session (it expired) the page goes to the sign-in.
            if (Request.QueryString["imp"] != null && context.Session["OIDAlumno"] != null)
            {
                // Convert.ToDecimal parses with the current culture and throws on non-numeric text
                // such as imp=abc.
                decimal importe = Convert.ToDecimal(Request.QueryString["imp"].ToString());
                lblimp.Text = importe.ToString("c");

                // Compares the raw query text, so only the exact string 0 picks the first text;
                // 0.00 takes the else branch.
                if (Request.QueryString["imp"].ToString() == "0")
                {
                    lblDescripcion.Text = "Saldo total pendiente por uso de la academia";
                }
                else
                {
                    lblDescripcion.Text = "Saldo diarios elegido por uso de la academia";
                }

                // OIDAlumno and OIDClub must both be in session; a missing OIDClub throws when
                // ToString is called.
                int _OIDAlumno = Convert.ToInt32(context.Session["OIDAlumno"].ToString());
                int _OIDClub = Convert.ToInt32(context.Session["OIDClub"].ToString());
                string email = "";
                string nombre = "";

                // Zero-padded date parts: month 3 becomes 03 and day 7 becomes 07, giving an
                // eight-digit prefix.
                string refYear = string.Format("{0,4:D4}", DateTime.Now.Year);
                string refMonth = string.Format("{0,2:D2}", DateTime.Now.Month);
                string refDay = string.Format("{0,2:D2}", DateTime.Now.Day);
                int fol = 0;

                using (var db = new MyClubEntities())
                {
                    // The folio counts across the whole table, not per club: a highest folio of 41
                    // gives 42, and an empty table starts at 1.
                    var ultimoCargo = db.ClubAlumnosCargosAbonos.OrderByDescending(ss => ss.Folio).FirstOrDefault();
                    if (ultimoCargo == null)
                    {
                        fol = 1;
                    }
                    else
                    {
                        fol = ((int)ultimoCargo.Folio) + 1;
                    }

                    EVDARIATools.Herramientas herramientas = new EVDARIATools.Herramientas();
                    ClubClubs clubDatos = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == _OIDClub);
                    // The club must exist, since clubDatos is dereferenced; a null logo falls back
                    // to the bundled default image.
                    if (clubDatos.LogoTipo == null)
                    {
                        imgLogo.ImageUrl = "../Content/images/MasControlCLUB.png";
                    }
                    else
                    {
                        imgLogo.ImageUrl = herramientas.ByteArrayToUrl(clubDatos.LogoTipo);
                    }
                    lblDescripcion.Text = "Cargos pendientes al  " + DateTime.Now.ToShortDateString();
                    var alumnodatos = db.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == _OIDAlumno);
                    if (alumnodatos != null)
                    {
                        email = alumnodatos.CorreoElectronico.Trim();
                        nombre = alumnodatos.Nombre.Trim();
                    }

                }

                // With folio 42, imp 150, club 7 and student 315, the reference is the date prefix
                // followed by 42 150 7 MC A 315 A, separated by spaces.
                string reference = refYear + refMonth + refDay + " " + fol + " " + Request.QueryString["imp"].ToString() + " " +
                                    _OIDClub + " MC A " + _OIDAlumno + " A";
                // GetLeftPart(UriPartial.Authority) gives the scheme, host and port, so the
                // success and failure pages get absolute URLs.
                string urlExito = Request.Url.GetLeftPart(UriPartial.Authority) + ResolveUrl("~/Pagos/pago-exito.aspx");
                string urlFallido = Request.Url.GetLeftPart(UriPartial.Authority) + ResolveUrl("~/Pagos/Pago-error.aspx");
                lblNombreClubDeportivo.Text = context.Session["NombreClub"].ToString();
                nom.Value = nombre;
                con.Value = context.Session["NombreClub"].ToString();
                @ref.Value = reference;
                imp.Value = Request.QueryString["imp"].ToString();
                ema.Value = email;
                urlOk.Value = urlExito;
                urlKo.Value = urlFallido;
                autoBack.Value = "1";


            }
            else
            {
                this.Response.Redirect("~/Cuenta/Iniciar-sesion-alumnos.aspx");
            }
        }
    }
}
