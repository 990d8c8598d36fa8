/*
 * Shows a club's unpaid balance, sends that balance to a payment page, and lets the user view or
 * attach a receipt image or PDF for one charge. Every handler reads the club id from the session,
 * and a missing id sends the user to the login page. The first load fills the balance label and
 * sets both hidden fields to 0; the receipt callback and the upload button then read the chosen
 * charge and receipt kind back from those fields. Lookups of a single charge match both the charge
 * id and the session's club, so another club's row is never read or changed.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Sistema_web.Modelo;
using System.Linq;
using Sistema_web.Class;
using System.Collections.Generic;
using EVDARIATools;
using DevExpress.Web;

namespace Sistema_web.Facturas
{
    public partial class Facturas : System.Web.UI.Page
    {
        /// <summary>
        /// Taken when the page object is created; all handlers reach the session through this
        /// reference.
        /// </summary>
        HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null)
            {
                // Redirect(string) ends the response, so nothing below runs when no club is in
                // session.
                Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx");
            }

            // Balance, theme and hidden-field defaults are set only on the first request;
            // postbacks keep the values already on the page.
            if (this.Page.IsPostBack == false)
            {
                CargarDatos();
                CargarTema();
                // Start at 0 so the Convert.ToInt32 reads in the callback and upload handlers
                // always find a number, even before a charge is picked.
                hiddenCobro["OIDCobro"] = 0;
                hiddenTipoCobro["TipoCobro"] = 0;

            }
        }
        private void CargarTema()
        {
            List<string> listaTooltip = new List<string>(6);
            Temas clase = new Temas();
            CatTemas temaBase = context.Session["BaseColors"] as CatTemas;
            listaTooltip.Add("documents");
            clase.fncCargarTemaBase(temaBase, gridFacturas, "tooltipFacturas", listaTooltip);
            clase.fncCargarTemaBasePopup(temaBase, popupDocumentacion);
        }
        private void CargarDatos()
        {
            // The session value goes through ToString and Convert.ToInt32, so a non-numeric value
            // throws here.
            int _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            using (MyClubEntities db = new MyClubEntities())
            {
                decimal? Abono = db.OpeClubCargosAbonos.Where(ss=>ss.OidClub==_OIDClub && ss.PagoVerificado== null)
                    .Select(ss => ss.Importe).Sum();
                // The nullable Sum gives null when the club has no unverified entries, and the
                // label then shows a fixed zero text instead of a formatted amount.
                if(Abono.HasValue)
                {
                    // The "c" format follows the current culture; under en-US, 1500.5 shows as
                    // "$1,500.50".
                    lblSaldoPendienteTotal.Text = Abono.Value.ToString("c");
                }
                else
                {
                    lblSaldoPendienteTotal.Text = "$0.00";
                }
            }
        }

        protected void btnPagar_Click(object sender, EventArgs e)
        {
            int _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            string Concepto = "";


            // The parts are not zero-padded, so one-digit month, day, hour, minute or second
            // values add a single character each; the fixed " 1 0 ", the club id and " MC C"
            // follow, separated by spaces.
            string numeroPedido = DateTime.Now.Year.ToString() +
                DateTime.Now.Month.ToString() +
                DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() +
                DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString()
                + " " + 1 + " " + 0 + " " + _OIDClub + 
                " MC C";
            // Scheme, host and port are joined to the app-resolved path to make an absolute URL,
            // which is then encoded because it travels as a query value.
            string url_retorno = HttpUtility.UrlEncode(Request.Url.GetLeftPart(UriPartial.Authority) + ResolveUrl("~/Facturas/Pago-exito.aspx"));
            // The failure URL also carries the club id in its own query string.
            string url_retorno_fallo = HttpUtility.UrlEncode(Request.Url.GetLeftPart(UriPartial.Authority) + ResolveUrl("~/Facturas/Pago-Fallo.aspx?OIDClub=" + _OIDClub));



            using (MyClubEntities db = new MyClubEntities())
            {
                // The amount sent for payment is the pending balance: entries with no verified payment.
                decimal? Abono = db.OpeClubCargosAbonos.Where(ss => ss.OidClub == _OIDClub && ss.PagoVerificado == null)
                    .Select(ss => ss.Importe).Sum();
                if (Abono.HasValue)
                {
                    lblSaldoPendienteTotal.Text = Abono.Value.ToString("c");
                }
                else
                {
                    lblSaldoPendienteTotal.Text = "$0.00";
                }

                ClubClubs club = db.ClubClubs.Where(ss=>ss.OidClub==_OIDClub).FirstOrDefault();


                // Only positive, unverified charges dated in the current month and year feed the
                // concept text; the amount sent is still the full pending balance.
                List<OpeClubCargosAbonos> cargosDelMes = db.OpeClubCargosAbonos.Where(ss => ss.OidClub == _OIDClub
                && ss.PagoVerificado == null && ss.Fecha.Value.Year == DateTime.Now.Year && 
                ss.Fecha.Value.Month == DateTime.Now.Month && ss.Importe > 0).ToList();
                foreach (OpeClubCargosAbonos item in cargosDelMes)
                {
                    // Pieces are joined with no separator, so "Cargo del Mes - Plan" followed by
                    // "Cargo del Mes por Extra" becomes "MasControl - Plan y Extra".
                    string concepto = item.Concepto.Trim();
                    concepto = concepto.Replace("Cargo del Mes - ", "MasControl - ");
                    concepto = concepto.Replace("Cargo del Mes por", " y");
                    Concepto = Concepto + concepto;

                }
                // Every value is URL-encoded; with nothing pending the amount is 0, and a club
                // registered by phone has no e-mail.
                Response.Redirect("~/Facturas/Pago.aspx?nom=" + HttpUtility.UrlEncode(club.Nombre.Trim()) + "&con=" + HttpUtility.UrlEncode(Concepto) + "&ref=" +
                    HttpUtility.UrlEncode(numeroPedido) + "&imp=" + Abono.GetValueOrDefault().ToString() + "&ema=" + HttpUtility.UrlEncode(club.CorreoElectronico != null ? club.CorreoElectronico.Trim() : "")
                    + "&urlOk=" + url_retorno + "&urlKoo=" + url_retorno_fallo + "&autoBack=" + 1);
            }
        }
        /// <summary>
        /// Runs on a callback-panel request and fills the popup's image and iframe from the stored
        /// bytes of the charge named in hiddenCobro.
        /// </summary>
        protected void callbackComprobante_Callback(object sender, CallbackEventArgsBase e)
        {
            int _OIDCobro = Convert.ToInt32(hiddenCobro["OIDCobro"].ToString());
            int _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

            EVDARIATools.Herramientas herramientas = new EVDARIATools.Herramientas();
            using (MyClubEntities db = new MyClubEntities())
            {
                OpeClubCargosAbonos cargos = db.OpeClubCargosAbonos.Where(ss => ss.Oid == _OIDCobro && ss.OidClub == _OIDClub).FirstOrDefault();
                if(cargos!=null)
                {
                    // The image and the PDF are handled separately, so a charge can show one, both
                    // or neither.
                    if(cargos.Imagen!=null)
                    {
                        imgDocumento.ImageUrl = cargos.Imagen == null ? "" : herramientas.ByteArrayToUrl(cargos.Imagen);
                    }
                    if(cargos.PDF!=null)
                    {
                        // The PDF bytes become the iframe's src, and the size attributes make it
                        // fill its container.
                        iframeDocumento.Attributes.Add("src", herramientas.ByteArrayToUrlPDF(cargos.PDF));
                        iframeDocumento.Attributes.Add("width", "100%");
                        iframeDocumento.Attributes.Add("height", "100%");
                    }
                }
            }

        }


        /// <summary>
        /// Stores the uploaded file on the chosen charge: kind 2 goes to Imagen, any other kind,
        /// including the default 0, goes to PDF.
        /// </summary>
        protected void btnGuardarImagenPdf_Click(object sender, EventArgs e)
        {
            int _OIDCobro = Convert.ToInt32(hiddenCobro["OIDCobro"].ToString());
            int _TipoCobro = Convert.ToInt32(hiddenTipoCobro["TipoCobro"].ToString());
            int _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

            // FileBytes is empty when no file was sent, and then nothing is saved.
            if (uploadComprobante.FileBytes.Length != 0)
            {
                using (MyClubEntities db = new MyClubEntities())
                {
                    OpeClubCargosAbonos cargos = db.OpeClubCargosAbonos.Where(ss => ss.Oid == _OIDCobro && ss.OidClub == _OIDClub).FirstOrDefault();
                    if (cargos != null)
                    {
                        if (_TipoCobro == 2)
                        {
                            cargos.Imagen = uploadComprobante.FileBytes;
                        }
                        else
                        {
                            cargos.PDF = uploadComprobante.FileBytes;
                        }

                        // Saves only when a charge of this club matched; otherwise the upload is
                        // dropped.
                        db.SaveChanges();
                    }
                }
            }
        }
    }
}
