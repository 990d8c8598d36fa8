/*
 * Tests club-side billing and reports: the platform charges a club owes and their payment,
 * receipts and proofs of payment, student statements printed or mailed, and the monthly general
 * report. ClubWithCharges seeds two platform charges of 300, so the pending balance should be only
 * the unverified 300. Student movements are inserted straight into ClubAlumnosCargosAbonos with
 * fixed dates, so that statement periods and balances can be worked out exactly. Mailed statements
 * are checked in the WatchDog send queue, and the link in the queued message is then opened
 * without a session.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Sistema_web.Tests
{
    /// <summary>Club billing (invoices, payment, payment proofs) and the reports.</summary>
    public class FacturasTests
    {
        /// <summary>
        /// Control-name prefix of the content area.
        /// </summary>
        const string P = "ctl00$ContentPlaceHolder1$";

        /// <summary>A club with two platform charges of 300: one this month unverified, one last month verified.</summary>
        static Browser ClubWithCharges(string email)
        {
            var b = Browser.SignedInClub(email);
            long club = Db.Club(email);
            Db.Scalar("INSERT INTO OpeClubCargosAbonos (OidClub, OidMembresiaClub, TipoMovimiento, Fecha, Concepto, Importe) VALUES (@p0, 2, 'C', datetime('now', 'localtime'), 'Cargo del Mes - Actual', 300)", club);
            // Dates are computed from local now, so one charge always falls in this month and the
            // other, already verified, in the previous month.
            Db.Scalar("INSERT INTO OpeClubCargosAbonos (OidClub, OidMembresiaClub, TipoMovimiento, Fecha, Concepto, Importe, PagoVerificado) VALUES (@p0, 2, 'C', datetime('now', 'localtime', '-1 month'), 'Cargo del Mes - Anterior', 300, 1)", club);
            return b;
        }

        [Fact]
        public void PendingBalanceCountsUnverifiedMovementsAndThePaymentSendsItAndIsDeclined()
        {
            var b = ClubWithCharges("facturas@club.mx").Get("/Facturas/Facturas.aspx");
            long club = Db.Club("facturas@club.mx");
            // The name with an ampersand, a hash and an accent is set after the billing page
            // loaded, so the value on the payment form is read at payment time.
            Db.Scalar("UPDATE ClubClubs SET Nombre = 'Pérez & Hijos #1' WHERE OidClub = @p0", club);
            // Only the unverified charge counts toward the balance: 300, not 600.
            Assert.Matches("lblSaldoPendienteTotal\">\\$300\\.00<", b.Html);
            b.Post(new Dictionary<string, string> { [P + "btnPagar"] = "Pagar" });
            Assert.Contains("/Facturas/Pago.aspx?", b.Url);
            // imp and nom are fields of the gateway form; the name must arrive intact, special
            // characters included.
            Assert.Equal("300|Pérez & Hijos #1", b.Fields()["imp"] + "|" + b.Fields()["nom"]);
            Assert.Contains("Actual</td>", b.Html);
            string action = Regex.Match(b.Html, "<form method=\"post\" action=\"([^\"]+)\"").Groups[1].Value;
            // Submitting the gateway form with no fields lands on the failure page, which names
            // the club in its query string.
            b.Post(new Dictionary<string, string>(), action: action);
            Assert.Contains("/Facturas/Pago-Fallo.aspx?OIDClub=" + club, b.Url);
            Assert.Contains("El pago no se realizó", b.Html);
            // Back from the gateway after the session ended, the failure page still shows.
            Assert.Contains("El pago no se realizó", new Browser().Get("/Facturas/Pago-Fallo.aspx?OIDClub=" + club).Html);
            // Opening the payment page with no query string sends the club back to billing.
            Assert.EndsWith("/Facturas/Facturas.aspx", b.Get("/Facturas/Pago.aspx").Url);
        }

        [Fact]
        public void ReceiptIsStoredAndShownForTheChosenCharge()
        {
            var b = ClubWithCharges("recibo@club.mx").Get("/Facturas/Facturas.aspx");
            // The lower Oid belongs to the first insert, this month's unverified charge.
            long charge = Db.Count("SELECT MIN(Oid) FROM OpeClubCargosAbonos WHERE OidClub = @p0", Db.Club("recibo@club.mx"));
            // Uploads a receipt: the hidden fields pick the charge and charge type, and the four
            // bytes are stored as Imagen while PDF stays empty.
            b.Post(new Dictionary<string, string> { [P + "hiddenCobro"] = "OIDCobro=" + charge, [P + "hiddenTipoCobro"] = "TipoCobro=2", [P + "btnGuardarImagenPdf"] = "Guardar" },
                files: new[] { (P + "uploadComprobante", "recibo.png", new byte[] { 137, 80, 78, 71 }) });
            Assert.Equal(4L, Db.Count("SELECT length(Imagen) FROM OpeClubCargosAbonos WHERE Oid = @p0 AND PDF IS NULL", charge));
            // After a postback the popup keeps its themed header, and its text is not the colour of its background.
            b.Post(new Dictionary<string, string>(), P + "gridFacturas", "refresh");
            Assert.Contains("background-color:White;color:#333333;\"><div class=\"dxpc-header\" style=\"padding:.5em;background-color:#0090BF;color:White;", b.Html);
            // The receipt callback returns the stored bytes inline as a base64 data URI.
            Assert.Contains("src=\"data:image;base64,iVBORw==\"", b.Callback(P + "callbackComprobante", new Dictionary<string, string> { [P + "hiddenCobro"] = "OIDCobro=" + charge }));
            // Each callback starts from the page as it was drawn: a charge without a receipt shows none.
            Assert.DoesNotContain("iVBORw", b.Callback(P + "callbackComprobante", new Dictionary<string, string> { [P + "hiddenCobro"] = "OIDCobro=" + Db.Count("SELECT MAX(Oid) FROM OpeClubCargosAbonos WHERE OidClub = @p0", Db.Club("recibo@club.mx")) }));
        }

        [Fact]
        public void ClubProofMarksTheChargeVerifiedAddsOnePaymentAndDownloads()
        {
            // The club proof page takes a proof for one platform charge.
            var b = ClubWithCharges("comprobante@club.mx").Get("/Facturas/Facturas_Clubes.aspx");
            long club = Db.Club("comprobante@club.mx");
            long charge = Db.Count("SELECT MIN(Oid) FROM OpeClubCargosAbonos WHERE OidClub = @p0", club);
            // The post carries only the hidden charge id and the file.
            b.Post(new Dictionary<string, string> { [P + "hiddenPago"] = "hiddenPago=" + charge }, files: new[] { (P + "uploadComprobante", "pago.pdf", System.Text.Encoding.ASCII.GetBytes("%PDF-club")) });
            // The proof row is stored with type 'C' and a file name ending in the upload's
            // extension.
            string file = (string)Db.Scalar("SELECT Archivo FROM ClubComprobantePago WHERE OIDClub = @p0 AND OIDPagoAcademia = @p1 AND TipoComprobante = 'C'", club, charge);
            Assert.EndsWith(".pdf", file);
            // The charge is marked verified and points to the same file, and a single payment of
            // 300 referencing that file is added.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM OpeClubCargosAbonos WHERE Oid = @p0 AND PagoVerificado = 1 AND Archivo = @p1", charge, file));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM OpeClubCargosAbonos WHERE OidClub = @p0 AND TipoMovimiento = 'A' AND Importe = 300 AND Archivo = @p1", club, file));
            // Posting the download link returns the uploaded content as the response body.
            b.Post(new Dictionary<string, string>(), b.Name("linkDownloadDoc"));
            Assert.Equal("%PDF-club", b.Html);
        }

        [Fact]
        public void StudentProofAddsAPaymentAndPrintOpensTheStatementWithItsBalances()
        {
            var b = Browser.SignedInClub("estado@club.mx").Get("/Facturas/Facturas_Alumnos.aspx");
            long club = Db.Club("estado@club.mx");
            Db.Scalar("INSERT INTO ClubAlumnos (OidClub, Nombre, Apellidos, FechaNacimiento, Activo) VALUES (@p0, 'Ana', 'Ruiz', '2012-01-01', 1)", club);
            long ana = Db.Count("SELECT OIDAlumnos FROM ClubAlumnos WHERE OidClub = @p0", club);
            // Two charges: 500 dated in November and 400 in December.
            Db.Scalar("INSERT INTO ClubAlumnosCargosAbonos (OIDClub, OIDAlumno, Folio, TipoMovimiento, Fecha, Concepto, Importe) VALUES (@p0, @p1, 1, 'C', '2026-11-05', 'Noviembre', 500), (@p0, @p1, 2, 'C', '2026-12-05', 'Diciembre', 400)", club, ana);
            b.Get("/Facturas/Facturas_Alumnos.aspx");
            Assert.Contains("Ana Ruiz", b.Html);

            // The proof is for the chosen charge: it alone is verified, and the payment is its amount.
            long december = Db.Count("SELECT OIDCargoAbono FROM ClubAlumnosCargosAbonos WHERE OIDAlumno = @p0 AND Concepto = 'Diciembre'", ana);
            // A proof for the December charge only.
            b.Post(new Dictionary<string, string> { [P + "hiddenPago"] = "hiddenPago=" + december }, files: new[] { (P + "uploadComprobante", "pago.jpg", new byte[] { 255, 216, 255 }) });
            Assert.Equal("Diciembre", Db.Scalar("SELECT group_concat(Concepto) FROM ClubAlumnosCargosAbonos WHERE OIDAlumno = @p0 AND TipoMovimiento = 'C' AND PagoVerificado = 1", ana));
            Assert.Equal(400L, Db.Count("SELECT Importe FROM ClubAlumnosCargosAbonos WHERE OIDAlumno = @p0 AND TipoMovimiento = 'A'", ana));
            // Moves the generated payment into December so the statement period includes it.
            Db.Scalar("UPDATE ClubAlumnosCargosAbonos SET Fecha = '2026-12-10' WHERE OIDAlumno = @p0 AND TipoMovimiento = 'A'", ana);
            // A payment during the last day of the period counts in its balance.
            Db.Scalar("INSERT INTO ClubAlumnosCargosAbonos (OIDClub, OIDAlumno, Folio, TipoMovimiento, Fecha, Concepto, Importe) VALUES (@p0, @p1, 3, 'A', '2026-12-31 10:00:00', 'Abono', 100)", club, ana);
            b.Get("/Facturas/Facturas_Alumnos.aspx");
            Assert.Contains(".jpg</a>", b.Html);

            // Prints the statement for the period of 1 to 31 December.
            b.Post(new Dictionary<string, string> { [P + "hiddenPago"] = "hiddenPago=" + december, [P + "fechaD"] = "2026-12-01", [P + "fechaH"] = "2026-12-31", [P + "btnImprimir"] = "Ver" });
            Assert.Contains("/Reportes/EstadoCuentaAlumnoViewer.aspx?NIDR=", b.Url);
            Assert.Contains("Ana Ruiz", b.Html);
            Assert.Contains("Periodo del 01/12/2026 al 31/12/2026", b.Html);
            // Opening balance is November's 500. December adds the 400 charge and subtracts the
            // payments of 400 and 100, so the total is 500 + 400 - 400 - 100 = 400. That total
            // holds only if the 10:00 payment on the 31st falls inside the period.
            Assert.Matches("Saldo inicial:</td><td>\\$500\\.00", b.Html);
            Assert.Matches("Total:</td><td>\\$400\\.00", b.Html);
        }

        [Fact]
        public void MailedStatementIsQueuedWithTheAddressOfTheChosenStudentsStatement()
        {
            var b = Browser.SignedInClub("correo@club.mx").Get("/Facturas/Facturas_Alumnos.aspx");
            long club = Db.Club("correo@club.mx");
            // Two students, so the mailed statement must belong to the student whose charge is
            // chosen, not to the other one.
            Db.Scalar("INSERT INTO ClubAlumnos (OidClub, Nombre, Apellidos, FechaNacimiento, Activo) VALUES (@p0, 'Eva', 'Luna', '2012-01-01', 1), (@p0, 'Otro', 'Alumno', '2012-01-01', 1)", club);
            long eva = Db.Count("SELECT OIDAlumnos FROM ClubAlumnos WHERE OidClub = @p0 AND Nombre = 'Eva'", club);
            Db.Scalar("INSERT INTO ClubAlumnosCargosAbonos (OIDClub, OIDAlumno, Folio, TipoMovimiento, Fecha, Concepto, Importe) VALUES (@p0, @p1, 1, 'C', '2026-11-05', 'Noviembre', 500)", club, eva);
            long charge = Db.Count("SELECT OIDCargoAbono FROM ClubAlumnosCargosAbonos WHERE OIDAlumno = @p0", eva);
            b.Post(new Dictionary<string, string> { [P + "hiddenPago"] = "hiddenPago=" + charge, [P + "txtPara"] = "papa@correo.mx", [P + "txtCC"] = "mama@correo.mx", [P + "txtAsunto"] = "Estado de cuenta de Eva",
                [P + "txtDesdeCuandoCorreo"] = "2026-11-01", [P + "txtHastaCuandoCorreo"] = "2026-11-30", [P + "btnEnviar"] = "Enviar" });
            // The mail is read from the WatchDog database's send queue by its recipient; the
            // message text holds the statement link.
            string mail = (string)Db.ScalarIn("WatchDog", "SELECT CC || '|' || Asunto || '|' || Mensaje FROM OPEWatchEnvios WHERE Para = 'papa@correo.mx'");
            Assert.StartsWith("mama@correo.mx|Estado de cuenta de Eva|", mail);
            // The statement link opens from a new Browser with no session and shows the chosen
            // student and period.
            var statement = new Browser().Get(Regex.Match(mail, "http://\\S+").Value);
            Assert.Contains("/Reportes/EstadoCuentaAlumnoViewer.aspx?NIDR=", statement.Url);
            Assert.Contains("Eva Luna", statement.Html);
            Assert.Contains("Periodo del 01/11/2026 al 30/11/2026", statement.Html);
        }

        [Fact]
        public void GeneralReportOfTheMonthIsReachedFromTheMenuAndAnUnknownStatementCodeGoesToTheIndex()
        {
            var b = Browser.SignedInClub("general@club.mx");
            long club = Db.Club("general@club.mx");
            // Expenses of 75 now and 999 at the start of next month; only the 75 belongs to this
            // month's report.
            Db.Scalar("INSERT INTO ClubGastos (OIDClub, FechaGasto, Folio, Importe) VALUES (@p0, datetime('now', 'localtime'), 1, 75), (@p0, datetime('now', 'localtime', 'start of month', '+1 month'), 2, 999)", club);
            // The link comes from the dashboard menu and is HTML-decoded before being followed, as
            // an href value is entity-encoded.
            string link = Regex.Match(b.Get("/Informacion/Dashboard.aspx").Html, "href=\"([^\"]*ReportViewGeneral[^\"]*)\">Reporte general").Groups[1].Value;
            b.Get(System.Net.WebUtility.HtmlDecode(link));
            Assert.Contains("Club general@club.mx", b.Html);
            Assert.Matches("Gastos del mes</td><td>\\$75\\.00", b.Html);
            // Without a session the report is not shown: the link leads to the sign-in.
            Assert.Contains("btnIniciarSesion", new Browser().Get(System.Net.WebUtility.HtmlDecode(link)).Html);
            // An unknown statement code redirects to the index page.
            Assert.EndsWith("/Index.aspx", b.Get("/Reportes/EstadoCuentaAlumnoViewer.aspx?NIDR=desconocido").Url);
        }
    }
}
