/*
 * Drives the student portal end to end. A signed-in club creates a plan, enrols a student and
 * confirms charges. The tests then sign the student in with club code, email and NIP, and check
 * refused sign-ins, profile edits, a NIP change, the billing total and the payment round trip.
 * Every test starts from StudentWithCharge, which leaves exactly one charge of 500 for the
 * student, so every amount asserted later derives from that figure. Each test passes its own club
 * code, so rows written by other tests never match its queries.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Sistema_web.Tests
{
    /// <summary>Student portal, and payments through the gateway stand-in.</summary>
    public class AlumnosPortalTests
    {
        /// <summary>
        /// Prefix of control names inside the content area; the content-page fields posted here are
        /// built from it, while the sign-in fields, posted without it, are not.
        /// </summary>
        const string P = "ctl00$ContentPlaceHolder1$";

        /// <summary>Club code CODE, student ana@CODE holding a 500 plan, charged once; returns her NIP.</summary>
        static string StudentWithCharge(string code)
        {
            // The club's sign-in email is derived from the code, so a test can find the club again
            // with Db.Club on the same lower-cased address.
            string email = code.ToLower() + "@club.mx";
            var b = Browser.SignedInClub(email).Get("/Membresias/Membresias.aspx");
            long club = Db.Club(email);
            // The club code is written straight into the club row, because the student sign-in
            // asks for it.
            Db.Scalar("UPDATE ClubClubs SET CodigoClub = @p0 WHERE OidClub = @p1", code, club);
            // An automatic-charge plan costing 500, which the confirm button below charges; later
            // totals such as 380 and 500.00 start from this cost.
            b.GridSave("gridMembrecias", "new", new Dictionary<string, string> { ["Descripcion"] = "Mensual", ["Costo"] = "500", ["FrecuenciaPago"] = "3", ["CargoAutomatico"] = "true" });
            b.Get("/AlumnosySocios/Alumnos.aspx").GridSave("gridAlumno", "new", new Dictionary<string, string> { ["Nombre"] = "Ana", ["Apellidos"] = "Ruiz", ["CorreoElectronico"] = "ana@" + code, ["FechaNacimiento"] = "2012-01-01" });
            // The club has only this one student, so the single id read back is hers.
            long student = Db.Count("SELECT OIDAlumnos FROM ClubAlumnos WHERE OidClub = @p0", club);
            b.Get("/Membresias/Alumnos.aspx").Post(new Dictionary<string, string> { [P + "ddlAlumnos"] = student.ToString(), [P + "txtDescuentoAutorizado"] = "0", [P + "btnGuardarNuevo"] = "Guardar" });
            // Posting the image button's .x and .y coordinates is how the confirm button is
            // pressed; this creates the student's one charge.
            b.Post(new Dictionary<string, string> { [P + "btnConfirmarPagar.x"] = "1", [P + "btnConfirmarPagar.y"] = "1" });
            return (string)Db.Scalar("SELECT NIP FROM ClubAlumnos WHERE OIDAlumnos = @p0", student);
        }

        /// <summary>
        /// Loads the sign-in page first so the post carries its form state, then submits club code,
        /// email and NIP with lbtnIniciarSesion as the postback target.
        /// </summary>
        static Browser SignIn(string path, string code, string email, string nip)
        {
            return new Browser().Get(path).Post(new Dictionary<string, string> { ["txtCodigoClub"] = code, ["txtCorreo"] = email, ["txtNip"] = nip }, "lbtnIniciarSesion");
        }

        [Fact]
        public void StudentSignsInUnderEverySpellingAndAWrongNipOrClubIsRefused()
        {
            string nip = StudentWithCharge("ENTRA");
            // The wrong NIP flips between two fixed values, so it can never equal the real one.
            Assert.Contains("Usuario y/o NIP", SignIn("/Cuenta/Iniciar-Sesion-Alumnos.aspx", "ENTRA", "ana@ENTRA", nip == "0000" ? "1111" : "0000").Html);
            Assert.Contains("no está asociado ningún club", SignIn("/Cuenta/Iniciar-Sesion-Alumnos.aspx", "NADA", "ana@ENTRA", nip).Html);
            // Three capitalisations of the page path must all lead to the same dashboard and show
            // the student's full name.
            foreach (string path in new[] { "/Cuenta/Iniciar-Sesion-Alumnos.aspx", "/Cuenta/iniciar-sesion-Alumnos.aspx", "/Cuenta/Iniciar-sesion-alumnos.aspx" })
            {
                var b = SignIn(path, "ENTRA", "ana@ENTRA", nip);
                Assert.EndsWith("/Alumnosysocios/Dashboard.aspx", b.Url);
                Assert.Contains("Ana Ruiz", b.Html);
            }
        }

        [Fact]
        public void StudentEditsHisProfile()
        {
            string nip = StudentWithCharge("PERFILA");
            // Enrolled without a surname, the student still gets his pages.
            Db.Scalar("UPDATE ClubAlumnos SET Apellidos = NULL WHERE CorreoElectronico = 'ana@PERFILA'");
            var b = SignIn("/Cuenta/Iniciar-Sesion-Alumnos.aspx", "PERFILA", "ana@PERFILA", nip);
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            b.Get("/Cuenta/Perfil_Alumno.aspx");
            // The profile names the student's club, asserted through the text built from the
            // club's sign-in email.
            Assert.Contains("Club perfila@club.mx", b.Html);
            b.Post(new Dictionary<string, string> { [P + "txtNombre"] = "Ana María", [P + "txtAPaterno"] = "Ruiz", [P + "txtCorreoUsuario"] = "nueva@PERFILA", [P + "txtTelefonoUsuario"] = "3311", [P + "btnGuardarDatosUsuario"] = "Guardar" });
            // The row is found by NIP plus the new email, so a match proves this student's row was
            // updated. Because || with NULL yields NULL in SQLite, a match also shows the surname
            // was written back.
            Assert.Equal("Ana María|Ruiz|nueva@PERFILA|3311", Db.Scalar("SELECT Nombre || '|' || Apellidos || '|' || CorreoElectronico || '|' || TelMovil FROM ClubAlumnos WHERE NIP = @p0 AND CorreoElectronico = 'nueva@PERFILA'", nip));
        }

        [Fact]
        public void StudentsNewPasswordIsTheNipHeSignsInWith()
        {
            string nip = StudentWithCharge("CLAVEA");
            // Same flip as in the sign-in test, so the new NIP always differs from the current
            // one.
            string nueva = nip == "9876" ? "6789" : "9876";
            var b = SignIn("/Cuenta/Iniciar-Sesion-Alumnos.aspx", "CLAVEA", "ana@CLAVEA", nip).Get("/Cuenta/Perfil_Alumno.aspx");
            b.Post(new Dictionary<string, string> { [P + "txtContraseniaNueva"] = nueva, [P + "txtConfirmarContrasenia"] = nueva, [P + "btnResetearPassword"] = "Cambiar" });
            // After the change the old NIP is refused and the new one opens the dashboard.
            Assert.Contains("Usuario y/o NIP", SignIn("/Cuenta/Iniciar-Sesion-Alumnos.aspx", "CLAVEA", "ana@CLAVEA", nip).Html);
            Assert.EndsWith("/Alumnosysocios/Dashboard.aspx", SignIn("/Cuenta/Iniciar-Sesion-Alumnos.aspx", "CLAVEA", "ana@CLAVEA", nueva).Url);
        }

        [Fact]
        public void TotalDueIsChargesLessPaymentsAndThePaymentIsDeclinedAndBroughtBack()
        {
            string nip = StudentWithCharge("PAGA");
            long club = Db.Club("paga@club.mx");
            // Copies the student's charge row as a payment of 120, marked with folio 99, so the
            // amount due becomes 500 - 120 = 380.
            Db.Scalar("INSERT INTO ClubAlumnosCargosAbonos (OIDClub, OIDAlumno, Folio, TipoMovimiento, Fecha, Concepto, Importe) SELECT OIDClub, OIDAlumno, 99, 'A', Fecha, 'Abono', 120 FROM ClubAlumnosCargosAbonos WHERE OIDClub = @p0", club);
            var b = SignIn("/Cuenta/Iniciar-Sesion-Alumnos.aspx", "PAGA", "ana@PAGA", nip).Get("/AlumnosySocios/Facturacion.aspx");
            Assert.Contains("$380.00", b.Html);
            Assert.Contains("<td>Mensual</td>", b.Html);

            b.Post(new Dictionary<string, string> { [P + "btnPagar"] = "Pagar" });
            // With the default option, the payment page is reached with imp=380.00 and cargos=0.
            Assert.Contains("/Pagos/Pago.aspx?imp=380.00&cargos=0", b.Url);
            // The payment page renders a form for the gateway; its action is read from the HTML so
            // the test can submit it and follow where it leads.
            string action = Regex.Match(b.Html, "<form method=\"post\" action=\"([^\"]+)\"").Groups[1].Value;
            Assert.Equal("380.00", b.Fields()["imp"]);
            // Submitting that form with no fields ends on the error page, the declined outcome.
            b.Post(new Dictionary<string, string>(), action: action);
            Assert.EndsWith("/Pagos/Pago-error.aspx", b.Url);
            b.Post(new Dictionary<string, string> { ["btnRegresar"] = "Regresar" });
            Assert.EndsWith("/AlumnosySocios/Facturacion.aspx", b.Url);
            // The id of the student's only charge, expected in the cargos query string once that
            // charge is selected.
            long charge = Db.Count("SELECT OIDCargoAbono FROM ClubAlumnosCargosAbonos WHERE OIDClub = @p0 AND TipoMovimiento = 'C'", club);
            // A custom amount with row 0 of the pending grid selected: imp carries the typed
            // 500.00 and cargos carries the chosen charge id.
            b.Post(new Dictionary<string, string> { [P + "pago"] = "rbtnPersonalizado", [P + "gridPagosPendientes$sel"] = "0", [P + "txtTotalPersonalizado"] = "500.00", [P + "btnPagar"] = "Pagar" });
            Assert.Contains("/Pagos/Pago.aspx?imp=500.00&cargos=" + charge, b.Url);
            // With the session gone, the payment page sends the student to sign in.
            Assert.Contains("lbtnIniciarSesion", new Browser().Get("/Pagos/Pago.aspx?imp=380.00&cargos=0").Html);
            // No payment exists besides the one the test inserted, so the declined attempt left
            // the balance untouched.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ClubAlumnosCargosAbonos WHERE OIDClub = @p0 AND TipoMovimiento = 'A' AND Folio <> 99", club));
        }
    }
}
