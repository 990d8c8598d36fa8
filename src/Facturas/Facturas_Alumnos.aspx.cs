/*
 * Lets staff attach payment proofs to student charges, print or email a student's account
 * statement, and download stored proofs. The hidden field carries the chosen charge id across
 * postbacks and callbacks. An upload runs in two steps. GenerateFileNameInStorage names the file
 * and parks the name in session. FileUploadComplete saves a proof row, marks the charge verified,
 * adds a matching credit row, clears the session name and reloads. Printing and emailing both call
 * RegistrarConsulta for a random code that the statement viewer URL carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Net.Mail;

using Sistema_web.Modelo;

using DevExpress.XtraPrinting;
using DevExpress.Web;
using DevExpress.XtraReports.UI;

namespace Sistema_web.Facturas
{
    public partial class Facturas_Alumnos : System.Web.UI.Page
    {
        private HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect ends the response by default, so nothing below runs without a
            // logged-in company.
            if (context.Session["OIDEmpresa"] == null)
            { Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx"); }

            // Reset to 0 only on the first render; postbacks and DevExpress callbacks keep the id
            // chosen on the page.
            if (!IsPostBack && !IsCallback)
            {
                hiddenPago["hiddenPago"] = 0;
            }
        }

        protected void uploadComprobante_GenerateFileNameInStorage(object sender, GenerateFileNameInStorageEventArgs e)
        {
            string SourceComp = e.OriginalFileName;
            // GetExtension keeps the leading dot (".pdf") and returns an empty string when the
            // name has none.
            string Extension = Path.GetExtension(SourceComp);
            // Padded date and time, then a unique part: two proofs uploaded in the same second get two files.
            string nameStorage = System.DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + System.Guid.NewGuid().ToString("N");
            // FileUploadComplete reads the name back from session to record it. A second upload in
            // the same session before completion overwrites it.
            context.Session["NameStorage"] = nameStorage + Extension;

            e.FileNameInStorage = nameStorage + Extension;
        }

        protected void uploadComprobante_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
        {
            // ToString throws if the session entry is missing, so this relies on
            // GenerateFileNameInStorage having run first in this session.
            string _NameStorage = context.Session["NameStorage"].ToString();

            Int32 _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            Int32 _OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
            // While no charge has been chosen the id is 0. In that case only the proof row below
            // is saved.
            Int32 _OIDPago = Convert.ToInt32(hiddenPago["hiddenPago"].ToString());

            using (MyClubEntities db = new MyClubEntities())
            {
                ClubComprobantePago clubComprobante = new ClubComprobantePago();
                clubComprobante.Archivo = _NameStorage;
                clubComprobante.FechaPago = System.DateTime.Now;
                clubComprobante.OIDClub = _OIDClub;
                clubComprobante.OIDPagoAcademia = _OIDPago;
                clubComprobante.OIDUsuario = _OIDUsuario;
                clubComprobante.TipoComprobante = "A";
                db.ClubComprobantePago.Add(clubComprobante);
                // The proof is saved before the charge lookup, so it is kept even when no charge
                // matches.
                db.SaveChanges();


                // Requiring the session's club as well keeps a charge id from another club from
                // being verified here.
                ClubAlumnosCargosAbonos oPagoAcademia = db.ClubAlumnosCargosAbonos.FirstOrDefault(ss => ss.OIDCargoAbono == _OIDPago && ss.OIDClub ==_OIDClub);
                if (oPagoAcademia != null)
                {
                    //Busca al usuario
                    OpeUsuarios oUsuario = context.Session["UsuarioLogeado"] as OpeUsuarios;
                    oPagoAcademia.PagoVerificado = true;
                    // Needs the logged-in user in session. Without it this throws after the proof
                    // row is already saved.
                    oPagoAcademia.Usuario = oUsuario.Correo.Trim();                    
                    oPagoAcademia.Archivo = _NameStorage;
                    db.SaveChanges();
                    //Va a generar un nuevo registro para aumentar su saldo
                    ClubAlumnosCargosAbonos abono = new ClubAlumnosCargosAbonos();
                    abono.Usuario = oUsuario.Correo.Trim();                   
                    abono.Archivo = _NameStorage;
                    abono.Concepto = "Comprobante de pago";
                    abono.Fecha = System.DateTime.Now;
                    abono.FechaRegistro = System.DateTime.Now;
                    abono.Folio = oPagoAcademia.Folio;
                    // The credit copies the charge's folio, amount, student and club. The uploaded
                    // file name serves as both Archivo and Referencia, and TipoCargo and
                    // TipoMovimiento are both "A".
                    abono.Importe = oPagoAcademia.Importe;
                    abono.OIDAlumno = oPagoAcademia.OIDAlumno;
                    abono.OIDClub = oPagoAcademia.OIDClub;
                    abono.Origen = "Plataforma Mas control";
                    abono.PagoVerificado = true;
                    abono.Referencia = _NameStorage;
                    abono.TipoCargo = "A";
                    abono.TipoMovimiento = "A";
                    db.ClubAlumnosCargosAbonos.Add(abono);
                    db.SaveChanges();
                }
            }
            context.Session.Remove("NameStorage");
            // Redirecting to the same URL reloads the page as a fresh GET, so the grid shows the
            // verified charge.
            Response.Redirect(Request.RawUrl);
        }

        protected void linkDownloadDoc_Click(object sender, EventArgs e)
        {
            // CommandArgument holds the stored file name under the student proofs folder.
            string filepath = context.Server.MapPath("~/AlumnosySocios/Comprobantes/" + (sender as LinkButton).CommandArgument);
            FileInfo file = new FileInfo(filepath);
            if (file.Exists)
            {
                Response.Clear();
                Response.AddHeader("Content-Disposition", "attachment; filename=" + file.Name);
                Response.AddHeader("Content-Length", file.Length.ToString());
                Response.ContentType = "application/octet-stream";
                Response.WriteFile(file.FullName);
                // Response.End stops the request, so the redirect below only runs when the file is
                // missing.
                Response.End();
            }
            Response.Redirect(Request.RawUrl);
        }

        protected void btnEnviar_Click(object sender, EventArgs e)
        {
            // Both date inputs must parse as dates, or RegistrarConsulta throws before anything is
            // saved.
            string _NIDR = RegistrarConsulta(txtDesdeCuandoCorreo.Value, txtHastaCuandoCorreo.Value);
            string url = Request.Url.GetLeftPart(UriPartial.Authority) + ResolveUrl("~/Reportes/EstadoCuentaAlumnoViewer.aspx?NIDR=" + _NIDR);

            // Nothing is sent here; the message is stored as a plain-text, high-priority row in
            // the OPEWatchEnvios table of a separate database.
            using (WatchDogEntities ctx2 = new WatchDogEntities())
            {
                OPEWatchEnvios oEWE = new OPEWatchEnvios();
                oEWE.Fecha = DateTime.Now;
                oEWE.Tipo = "Estado de cuenta del alumno";
                oEWE.Plataforma = "www.plataforma-club.example";
                oEWE.Asunto = txtAsunto.Text.Trim();
                oEWE.De = "contacto@plataforma-club.example";
                oEWE.Para = txtPara.Text.Trim();
                oEWE.CC = txtCC.Text.Trim();
                oEWE.Prioridad = "ALTA";
                oEWE.Mensaje = "Consulta el estado de cuenta en: " + url;
                oEWE.Html = false;
                // Throws if the session holds no logged-in user.
                oEWE.UsuarioQueGenera = (this.context.Session["UsuarioLogeado"] as OpeUsuarios).Correo.Trim();

                ctx2.OPEWatchEnvios.Add(oEWE);
                ctx2.SaveChanges();
            }
        }

        protected void btnImprimir_Click(object sender, EventArgs e)
        {
            string _NIDR = RegistrarConsulta(fechaD.Value, fechaH.Value);
            // Same registration as the email path, but the browser goes straight to the viewer
            // with the code.
            Response.Redirect("~/Reportes/EstadoCuentaAlumnoViewer.aspx?NIDR=" + _NIDR);
        }

        /// <summary>Registers the statement of the chosen charge's student for the date range; its code opens the statement.</summary>
        private string RegistrarConsulta(string desde, string hasta)
        {
            // "N" formats the Guid as 32 hex digits without dashes, which is the code the viewer
            // URL carries.
            string _NIDR = System.Guid.NewGuid().ToString("N");
            DateTime _FechaDesde = Convert.ToDateTime(desde);
            // Convert.ToDateTime parses with the current culture and throws on an empty input
            // value.
            DateTime _FechaHasta = Convert.ToDateTime(hasta);

            Int32 _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            Int32 _OIDPago = Convert.ToInt32(hiddenPago["hiddenPago"].ToString());

            using (MyClubEntities db = new MyClubEntities())
            {
                // The student comes from the chosen charge. If there is no charge or no student,
                // it falls back to 0 and the record is still saved.
                Int32 _OIDAlumno = db.ClubAlumnosCargosAbonos.Where(ss => ss.OIDCargoAbono == _OIDPago && ss.OIDClub == _OIDClub).Select(ss => ss.OIDAlumno).FirstOrDefault() ?? 0;
                ClubRegistroConsultas oRegistro = new ClubRegistroConsultas();
                oRegistro.FechaCreacion = System.DateTime.Now;
                oRegistro.FechaDesde = _FechaDesde;
                oRegistro.FechaHasta = _FechaHasta;
                oRegistro.Codigo = _NIDR;
                oRegistro.OIDAlumno = _OIDAlumno;
                oRegistro.OIDClub = _OIDClub;
                db.ClubRegistroConsultas.Add(oRegistro);
                // Saved before returning, so the record exists by the time the viewer URL is used.
                db.SaveChanges();
            }
            return _NIDR;
        }
    }
}
