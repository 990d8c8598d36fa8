/*
 * Handles payment proofs for club charges, the club-level counterpart of the student proofs page.
 * The flow is the same. Page_Load checks the session and resets the hidden charge id.
 * GenerateFileNameInStorage names the upload and parks the name in session. FileUploadComplete
 * saves a proof of type "C", marks the OpeClubCargosAbonos charge verified and adds a credit row
 * for the same membership and amount, then reloads. Downloads stream files from the club proofs
 * folder.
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
using DevExpress.Web;

namespace Sistema_web.Facturas
{
    public partial class Facturas_Clubes : System.Web.UI.Page
    {
        private HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null)
            { Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx"); }

            // Resetting only on the first render keeps the chosen charge id across postbacks and
            // DevExpress callbacks.
            if (!IsPostBack && !IsCallback)
            {
                hiddenPago["hiddenPago"] = 0;
            }
        }
        protected void linkDownloadDoc_Click(object sender, EventArgs e)
        {
            string filepath = context.Server.MapPath("~/Facturas/Comprobantes/" + (sender as LinkButton).CommandArgument);
            FileInfo file = new FileInfo(filepath);
            if (file.Exists)
            {
                Response.Clear();
                Response.AddHeader("Content-Disposition", "attachment; filename=" + file.Name);
                Response.AddHeader("Content-Length", file.Length.ToString());
                Response.ContentType = "application/octet-stream";
                Response.WriteFile(file.FullName);
                Response.End();
            }
            // Reached only when the file is missing, because Response.End stops the request after
            // streaming.
            Response.Redirect(Request.RawUrl);
        }
        protected void uploadComprobante_GenerateFileNameInStorage(object sender, GenerateFileNameInStorageEventArgs e)
        {
            string SourceComp = e.OriginalFileName;
            string Extension = Path.GetExtension(SourceComp);
            // Padded date and time, then a unique part: two proofs uploaded in the same second get two files.
            string nameStorage = System.DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + System.Guid.NewGuid().ToString("N");
            // FileUploadComplete reads this session value back, so the two handlers must run in
            // that order within one session.
            context.Session["NameStorage"] = nameStorage + Extension;

            e.FileNameInStorage = nameStorage + Extension;
        }

        protected void uploadComprobante_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
        {
            // Throws if no name was parked in session.
            string _NameStorage = context.Session["NameStorage"].ToString();

            int _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            int _OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
            Int32 _OIDPago = Convert.ToInt32(hiddenPago["hiddenPago"].ToString());

            using (MyClubEntities db = new MyClubEntities())
            {
                //Guarda el comprobante
                ClubComprobantePago oComprobante = new ClubComprobantePago();
                oComprobante.Archivo = _NameStorage;
                oComprobante.FechaPago = System.DateTime.Now;
                oComprobante.OIDClub = _OIDClub;
                oComprobante.OIDPagoAcademia = _OIDPago; //OJo este numero es del PAgo
                oComprobante.OIDUsuario = _OIDUsuario; //OJO el que saco de session
                // "C" marks a club proof; the student page saves "A".
                oComprobante.TipoComprobante = "C";
                db.ClubComprobantePago.Add(oComprobante);
                // The proof is kept even when no matching charge is found below.
                db.SaveChanges();

                // Requiring the session's club as well keeps a charge from another club from being
                // verified.
                OpeClubCargosAbonos oPagoAcademia = db.OpeClubCargosAbonos.FirstOrDefault(ss => ss.Oid == _OIDPago && ss.OidClub == _OIDClub);
                if (oPagoAcademia != null)
                {
                    //Busca al usuario
                    OpeUsuarios oUsuario = context.Session["UsuarioLogeado"] as OpeUsuarios;
                    oPagoAcademia.Archivo = _NameStorage;
                    oPagoAcademia.PagoVerificado = true;
                    db.SaveChanges();
                    //Va a generar un nuevo registro para aumentar su saldo
                    OpeClubCargosAbonos abono = new OpeClubCargosAbonos();
                    abono.Archivo = _NameStorage;
                    abono.OidClub = _OIDClub;
                    // Throws if the logged-in user is missing from session, after the proof and
                    // the verified flag are already saved.
                    abono.Usuario = oUsuario.Correo.Trim();
                    abono.TipoMovimiento = "A";
                    // Unlike the student credit, this one stores no reference and no folio.
                    abono.Referencia = String.Empty;
                    abono.PagoVerificado = true;
                    abono.Origen = "Plataforma Mas Control";
                    // The credit is tied to the same membership and amount as the charge it
                    // answers.
                    abono.OidMembresiaClub = oPagoAcademia.OidMembresiaClub;
                    abono.Importe = oPagoAcademia.Importe;
                    abono.Concepto = "Comprobante de pago";
                    abono.Fecha = System.DateTime.Now;
                    abono.FechaRegistro = System.DateTime.Now;
                    db.OpeClubCargosAbonos.Add(abono);
                    db.SaveChanges();
                }
            }
            context.Session.Remove("NameStorage");
            // The reload shows the charge as verified and ends this response.
            Response.Redirect(Request.RawUrl);
        }
    }
}
