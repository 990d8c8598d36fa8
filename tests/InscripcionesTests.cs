/*
 * Drives the public enrolment pages: the menu that looks up a club by its code, the student form,
 * and the thank-you page. `Menu` always starts from a new, signed-out `Browser`, posts the menu
 * form once, and returns wherever the site sends it. `ClubWithCode` prepares the club side through
 * a signed-in session: it sets the club code the public pages search by and can add a plan.
 * Results are checked in three places: the final URL, the rendered form fields, and rows in the
 * main database and the "WatchDog" database.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Sistema_web.Tests
{
    /// <summary>Public enrolment of students.</summary>
    public class InscripcionesTests
    {
        /// <summary>
        /// Every call uses a fresh browser, so no session from an earlier enrolment can carry over.
        /// </summary>
        static Browser Menu(Dictionary<string, string> values) { return new Browser().Get("/Inscripciones/Menu.aspx").Post(values); }

        /// <summary>
        /// The `plan` flag decides whether the club gets a "Mensual" plan costing 500. A club
        /// without one is refused at registration.
        /// </summary>
        static long ClubWithCode(string email, string code, bool plan)
        {
            var b = Browser.SignedInClub(email);
            long club = Db.Club(email);
            // The code is written straight into the table because the public menu finds clubs only
            // by `CodigoClub`.
            Db.Scalar("UPDATE ClubClubs SET CodigoClub = @p0 WHERE OidClub = @p1", code, club);
            if (plan) b.Get("/Membresias/Membresias.aspx").GridSave("gridMembrecias", "new", new Dictionary<string, string> { ["Descripcion"] = "Mensual", ["Costo"] = "500" });
            return club;
        }

        [Fact]
        public void MenuRefusesUnknownClubsClubsWithoutPlansAndUnknownStudents()
        {
            ClubWithCode("sinplanes@club.mx", "SINPLAN", false);
            // Registering with a code that matches no club is refused with this message.
            Assert.Contains("El Club no Existe", Menu(new Dictionary<string, string> { ["txtCodigoClubRegistro"] = "NOEXISTE", ["btnRegistrarse"] = "Registrarme" }).Html);
            // Registering with an existing club that has no plans gets a separate message.
            Assert.Contains("El Club no tiene Membrec", Menu(new Dictionary<string, string> { ["txtCodigoClubRegistro"] = "SINPLAN", ["btnRegistrarse"] = "Registrarme" }).Html);
            // The update path, which uses club code, NIP and a third field, checks the club first.
            Assert.Contains("El Club no Existe", Menu(new Dictionary<string, string> { ["txtCodigoClub"] = "NOEXISTE", ["txtNIP"] = "1234", ["txtCURP"] = "x", ["btnIngresar"] = "Actualizar" }).Html);
            // The club exists, but no student matches this NIP and third field.
            Assert.Contains("El Alumno no se encuentra registrado", Menu(new Dictionary<string, string> { ["txtCodigoClub"] = "SINPLAN", ["txtNIP"] = "1234", ["txtCURP"] = "x", ["btnIngresar"] = "Actualizar" }).Html);
            // Opening the student form with no menu step sends the browser back to the menu.
            Assert.EndsWith("/Inscripciones/Menu.aspx", new Browser().Get("/Inscripciones/Alumnos.aspx").Url);
        }

        [Fact]
        public void NewStudentIsEnrolledWithTutorAndDocumentsGetsAQueuedMailWithHisNipThenUpdatesHisPhone()
        {
            // This club already has the "Mensual" plan from `ClubWithCode`, so "Anual" below makes
            // a second plan.
            long club = ClubWithCode("inscribe@club.mx", "INSCRIBE", true);
            Db.Scalar("INSERT INTO ClubPersonalizados (OidClub, Nombre, Activo) VALUES (@p0, 'Fuerza', 1), (@p0, 'Cardio', 1)", club);
            Db.Scalar("INSERT INTO ClubMembresias (OidClub, Descripcion, Costo) VALUES (@p0, 'Anual', 5000)", club);
            // A logo is set so that the thank-you page has an image to embed.
            Db.Scalar("UPDATE ClubClubs SET LogoTipo = x'89504E47' WHERE OidClub = @p0", club);
            long plan = Db.Count("SELECT Oid FROM ClubMembresias WHERE OidClub = @p0 AND Descripcion = 'Anual'", club);
            long training = Db.Count("SELECT Oid FROM ClubPersonalizados WHERE OidClub = @p0 AND Nombre = 'Cardio'", club);
            var b = Menu(new Dictionary<string, string> { ["txtCodigoClubRegistro"] = "INSCRIBE", ["btnRegistrarse"] = "Registrarme" });
            Assert.EndsWith("/Inscripciones/Alumnos.aspx?Club=INSCRIBE&UDPoNEW=NEW", b.Url);
            // The form fills the NIP in itself when it opens, and the test reads it to check the
            // stored student and the mail.
            string nip = b.Fields()["txtNIP"];
            // The NIP is four digits, each from 1 to 8.
            Assert.Matches("^[1-8]{4}$", nip);
            // A postback whose event target is "chkAmbas" comes before the full form, which then
            // carries the tutor fields.
            b.Post(new Dictionary<string, string> { ["tipo"] = "chkAmbas" }, "chkAmbas");
            b.Post(new Dictionary<string, string> {
                ["txtNombreAlumno"] = "Luis", ["txtApellidos"] = "Pérez", ["txtCorreoElectronico"] = "luis@inscribe.mx", ["txtFechaNacimiento"] = "2013-02-03",
                ["txtCurp"] = "PELL130203", ["txtTelefonoMovil"] = "331", ["txtTelefonoFijo"] = "332", ["txtFechaIngreso"] = "2026-12-14",
                ["txtNombreTutor"] = "María Pérez", ["txtTelefonoMovilTutor"] = "334", ["txtCorreoElectronicoTutor"] = "maria@inscribe.mx",
                ["ddlMembreciaAcademia"] = plan.ToString(), ["ddlMembreciaPersonalizada"] = training.ToString() }, "siguientepaso2",
                files: new[] { ("fuFotoAlumno", "luis.png", new byte[] { 137, 80, 78, 71 }), ("fileUpCurp", "curp.pdf", System.Text.Encoding.ASCII.GetBytes("%PDF-curp")) });
            // After a successful save, the browser ends on the thank-you page for the club's
            // numeric id, not its code.
            Assert.EndsWith("/Inscripciones/Agradecimiento_Finalizacion.aspx?CLUB=" + club, b.Url);
            // The page embeds the club logo set above as an inline data URI.
            Assert.Contains("src=\"data:image;base64,iVBORw==\"", b.Html);
            // The student is found by club, the generated NIP and name, and must be active.
            long student = Db.Count("SELECT OIDAlumnos FROM ClubAlumnos WHERE OidClub = @p0 AND NIP = @p1 AND Nombre = 'Luis' AND Activo = 1", club, nip);
            // The four photo bytes give length 4, and the nine ASCII bytes of the "%PDF-curp"
            // upload give length 9. The PDF goes to `PDFCURP`, so `ImagenCURP` and the student PDF
            // stay NULL.
            Assert.Equal("María Pérez|334|maria@inscribe.mx|4|9", Db.Scalar("SELECT TutorNombre || '|' || TutorTelMovil || '|' || TutorCorreoElectronico || '|' || length(FotoAlumno) || '|' || length(PDFCURP) FROM ClubAlumnos WHERE OIDAlumnos = @p0 AND ImagenCURP IS NULL AND PDFAlumno IS NULL", student));
            // The chosen plan and the chosen training each get an active link row for this
            // student.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubMembresiasAlumnos WHERE OidAlumno = @p0 AND OidClub = @p1 AND OidMembresia = @p2 AND Activo = 1", student, club, plan));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubPersonalizadosAlumnos WHERE OidAlumno = @p0 AND OidClub = @p1 AND OidPersonalizado = @p2 AND Activo = 1", student, club, training));
            // The welcome mail is queued in the "WatchDog" database, not sent from the page.
            string mail = (string)Db.ScalarIn("WatchDog", "SELECT Mensaje FROM OPEWatchEnvios WHERE Para = 'luis@inscribe.mx'");
            // The mail body carries the NIP right after "Tu NIP es:", with no space.
            Assert.Contains("Tu NIP es:" + nip, mail);
            Assert.Contains("INSCRIBE", mail);

            // For the update path, the field named `txtCURP` is given the student's e-mail, and
            // the student is still found.
            b = Menu(new Dictionary<string, string> { ["txtCodigoClub"] = "INSCRIBE", ["txtNIP"] = nip, ["txtCURP"] = "luis@inscribe.mx", ["btnIngresar"] = "Actualizar" });
            // The address carries neither the student nor his NIP; the form shows his own plan and training among the club's.
            Assert.EndsWith("/Inscripciones/Alumnos.aspx?Club=INSCRIBE&UDPoNEW=UDP", b.Url);
            // The form opens filled with the stored mobile number.
            Assert.Equal("331", b.Fields()["txtTelefonoMovil"]);
            Assert.Equal(plan + "|" + training, b.Fields()["ddlMembreciaAcademia"] + "|" + b.Fields()["ddlMembreciaPersonalizada"]);
            Assert.Contains(">Mensual</option>", b.Html);
            Assert.Contains(">Fuerza</option>", b.Html);
            // Only the mobile number is posted. The save must still succeed and return to the
            // thank-you page.
            b.Post(new Dictionary<string, string> { ["txtTelefonoMovil"] = "3399", ["btnGuardar"] = "Guardar" });
            Assert.EndsWith("/Inscripciones/Agradecimiento_Finalizacion.aspx?CLUB=" + club, b.Url);
            Assert.Equal("3399", Db.Scalar("SELECT TelMovil FROM ClubAlumnos WHERE OIDAlumnos = @p0", student));
        }
    }
}
