/*
 * Drives personal trainings: trainers and their weekly slots, trainings and the trainers assigned
 * to them, student enrolments, and booking a session on one of a trainer's free dates.
 * `ClubWithTrainerTrainingAndEnrolment` builds the shared setup through the real pages, and each
 * test then reads ids back with `Db.Count`, which works because the setup creates only one row per
 * table for that club. Some grids only work on a record chosen first: the id goes into the
 * `hiddenEntrenador` field, and a "refresh" callback on the grid must come before `GridSave`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Sistema_web.Tests
{
    /// <summary>Personal trainings, trainers, their students and bookings.</summary>
    public class PersonalizadosTests
    {
        /// <summary>
        /// The WebForms naming prefix for controls in the master page's content area.
        /// </summary>
        const string P = "ctl00$ContentPlaceHolder1$";

        /// <summary>A club with trainer Carlos (NIP 1234, password "secreto") who has a Tuesday slot and is assigned to training Fuerza, and student Ana enrolled in it.</summary>
        public static Browser ClubWithTrainerTrainingAndEnrolment(string email)
        {
            // The browser ends on the personal students page, and the tests continue from there.
            var b = Browser.SignedInClub(email).Get("/Personalizados/Entrenadores_asistentes.aspx");
            long club = Db.Club(email);
            b.GridSave("gridEntrenadores", "new", new Dictionary<string, string> { ["Nombre"] = "Carlos", ["CorreoElectronico"] = "carlos@" + email, ["NIP"] = "1234", ["Password"] = "secreto" });
            // The club has only this trainer, so the single value read is his id.
            long trainer = Db.Count("SELECT Oid FROM ClubEntrenadores WHERE OidCLub = @p0", club);
            var hidden = new Dictionary<string, string> { [P + "hiddenEntrenador"] = "OIDUsuario=" + trainer };
            // The slot grid is refreshed for this trainer first, so the new slot is saved against
            // him.
            b.Post(hidden, P + "gridHorarios", "refresh");
            // Day 2 is the slot that the booking test expects to show up as Tuesdays.
            b.GridSave("gridHorarios", "new", new Dictionary<string, string> { ["Dia"] = "2", ["HoraInicio"] = "09:00", ["HoraFinal"] = "10:00", ["Descripcion"] = "Martes 9 a 10" });

            b.Get("/Personalizados/Entrenamientos.aspx").GridSave("gridEntrenamientos", "new", new Dictionary<string, string> { ["Nombre"] = "Fuerza", ["NumSesiones"] = "8" });
            long training = Db.Count("SELECT Oid FROM ClubPersonalizados WHERE OidClub = @p0", club);
            // The same hidden field is reused, this time holding the training's id, to choose the
            // training whose assigned-trainer grid is refreshed.
            b.Post(new Dictionary<string, string> { [P + "hiddenEntrenador"] = "OIDUsuario=" + training }, P + "gridEntrenadoresAsignados", "refresh");
            b.GridSave("gridEntrenadoresAsignados", "new", new Dictionary<string, string> { ["OIDEntrenador"] = trainer.ToString() });

            b.Get("/AlumnosySocios/Alumnos.aspx").GridSave("gridAlumno", "new", new Dictionary<string, string> { ["Nombre"] = "Ana", ["CorreoElectronico"] = "ana@" + email, ["FechaNacimiento"] = "2012-01-01" });
            long student = Db.Count("SELECT OIDAlumnos FROM ClubAlumnos WHERE OidClub = @p0", club);
            // The enrolment links student Ana to training Fuerza by their ids.
            b.Get("/Personalizados/Alumnos.aspx").GridSave("gridAlumnosPersonalizados", "new", new Dictionary<string, string> { ["OidAlumno"] = student.ToString(), ["OidPersonalizado"] = training.ToString() });
            return b;
        }

        [Fact]
        public void TrainingIsAddedWithDefaultsGetsTrainersAndIsDeactivated()
        {
            var b = ClubWithTrainerTrainingAndEnrolment("entrenamientos@club.mx");
            long club = Db.Club("entrenamientos@club.mx");
            long training = Db.Count("SELECT Oid FROM ClubPersonalizados WHERE OidClub = @p0", club);
            // Only the name and the session count were posted, so these values are the defaults a
            // new training gets.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubPersonalizados WHERE Oid = @p0 AND NumSesiones = 8 AND CostoGeneral = 0 AND CargoAutomativo = 1 AND Activo = 1", training));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubPersonalizadosEntrenadores WHERE OIDPersonalizados = @p0 AND OIDClub = @p1", training, club));

            // The training is chosen again through the hidden field, so the grid lists its
            // assigned trainers.
            b.Get("/Personalizados/Entrenamientos.aspx").Post(new Dictionary<string, string> { [P + "hiddenEntrenador"] = "OIDUsuario=" + training }, P + "gridEntrenadoresAsignados", "refresh");
            Assert.Contains("<td>Carlos</td>", b.Html);
            // Deactivating keeps the row and clears its active flag.
            b.Post(new Dictionary<string, string> { [P + "hiddenEntrenador"] = "OIDUsuario=" + training, [P + "btnEliminar"] = "Desactivar" });
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubPersonalizados WHERE Oid = @p0 AND Activo = 0", training));
        }

        [Fact]
        public void TrainerIsStoredWithAnEncodedPasswordPersonalDataAndSchedule()
        {
            var b = ClubWithTrainerTrainingAndEnrolment("entrenadores@club.mx");
            long club = Db.Club("entrenadores@club.mx");
            long trainer = Db.Count("SELECT Oid FROM ClubEntrenadores WHERE OidCLub = @p0", club);
            // The stored password is an encoded value, not the plain "secreto". Active,
            // personal-instructor and registration date are set on creation.
            Assert.Equal("c2VjcmV0bw==", Db.Scalar("SELECT Password FROM ClubEntrenadores WHERE Oid = @p0 AND Activo = 1 AND InstructorDePersonalizado = 1 AND FechaRegistro IS NOT NULL", trainer));
            // The times are stored with seconds added.
            Assert.Equal("09:00:00|10:00:00", Db.Scalar("SELECT HoraInicio || '|' || HoraFinal FROM ClubEntrenadoresHorarios WHERE OidEntrenador = @p0 AND Dia = 2", trainer));

            b.Get("/Personalizados/Entrenadores_asistentes.aspx");
            var hidden = new Dictionary<string, string> { [P + "hiddenEntrenador"] = "OIDUsuario=" + trainer };
            // Achievements left empty stay empty.
            b.Post(new Dictionary<string, string>(hidden) { [P + "txtExperienciaLaboral"] = "Diez años", [P + "txtFormacionAcademica"] = "Licenciatura", [P + "txtValoresPersonales"] = "Respeto", [P + "btnGuardar"] = "Guardar" });
            // The general-data callback returns the saved values as HTML, for the trainer named in
            // the hidden field.
            Assert.Contains("Respeto</textarea>", b.Get("/Personalizados/Entrenadores_asistentes.aspx").Callback(P + "callBackDatosGenerales", hidden));
            Assert.Equal("Diez años", Db.Scalar("SELECT Experiencia FROM ClubEntrenadoresDatosPersonales WHERE OIDEntrenador = @p0 AND OIDClub = @p1 AND PrincipalesLogros IS NULL", trainer, club));

            // Deactivating the trainer deactivates him and every one of his schedules.
            b.Post(hidden, P + "gridHorarios", "refresh");
            // A second slot is added, so the deactivation must cover more than one.
            b.GridSave("gridHorarios", "new", new Dictionary<string, string> { ["Dia"] = "4", ["HoraInicio"] = "17:00", ["HoraFinal"] = "18:00", ["Descripcion"] = "Jueves 5 a 6" });
            b.Post(new Dictionary<string, string>(hidden) { [P + "btnEliminar"] = "Desactivar" });
            // Both counts are added together, so zero means the trainer and all his slots are
            // inactive.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ClubEntrenadoresHorarios WHERE OidEntrenador = @p0 AND Activo = 1", trainer) + Db.Count("SELECT COUNT(*) FROM ClubEntrenadores WHERE Oid = @p0 AND Activo = 1", trainer));
            // Both slots remain as rows, so deactivating does not delete them.
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM ClubEntrenadoresHorarios WHERE OidEntrenador = @p0", trainer));
        }

        [Fact]
        public void EnrolmentsListTheTrainersOfTheirTraining()
        {
            var b = ClubWithTrainerTrainingAndEnrolment("inscripciones@club.mx");
            long training = Db.Count("SELECT Oid FROM ClubPersonalizados WHERE OidClub = @p0", Db.Club("inscripciones@club.mx"));
            // The browser is still on the page that lists enrolments, which shows the training's
            // name.
            Assert.Contains("<td>Fuerza</td>", b.Html);
            // The callback, given a training id, returns options with numeric values for the
            // trainers assigned to it.
            Assert.Matches("<option value=\"[0-9]+\">Carlos</option>", b.Get("/Personalizados/Inscripciones.aspx").Callback(P + "callbackEntrenadores", new Dictionary<string, string> { [P + "hiddenInscripcion"] = "hiddenInscripcion=" + training }));
            // The trainings students page lists enrolled student Ana.
            Assert.Contains("<td>Ana</td>", b.Get("/Entrenamientos/Alumnos.aspx").Html);
        }

        [Theory]
        [InlineData("/Personalizados/Alumnos.aspx")]
        [InlineData("/Personalizados/Inscripciones.aspx")]
        public void ChosenEnrolmentIsDeletedThroughItsPopup(string page)
        {
            // The path lengths, 28 and 34, give each case its own e-mail and club.
            string email = "borra" + page.Length + "@club.mx";
            var b = Browser.SignedInClub(email);
            long club = Db.Club(email);
            // Two enrolments are inserted directly, with fixed student and training ids.
            Db.Scalar("INSERT INTO ClubPersonalizadosAlumnos (OidClub, OidAlumno, OidPersonalizado, Activo) VALUES (@p0, 1, 1, 1), (@p0, 2, 1, 1)", club);
            // The second inserted enrolment has the higher id.
            long second = Db.Count("SELECT MAX(Oid) FROM ClubPersonalizadosAlumnos WHERE OidClub = @p0", club);
            // The focused row index is zero-based, so "1" chooses the second row, which is the one
            // expected to be deleted.
            b.Get(page).Post(new Dictionary<string, string> { [P + "gridAlumnosPersonalizados$focus"] = "1", [P + "btnEliminarAlumnoPersonalizado"] = "Eliminar" });
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ClubPersonalizadosAlumnos WHERE Oid = @p0", second));
            // Only the first enrolment is left for the club.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubPersonalizadosAlumnos WHERE OidClub = @p0", club));
            // The grid then draws exactly one data row.
            Assert.Equal(1, Regex.Matches(b.Html, "<tr data-index").Count);
        }

        [Fact]
        public void BookingOffersOnlyTheTrainersWeekdaysAndWritesTheBooking()
        {
            var b = ClubWithTrainerTrainingAndEnrolment("horarios@club.mx");
            long club = Db.Club("horarios@club.mx");
            long training = Db.Count("SELECT Oid FROM ClubPersonalizados WHERE OidClub = @p0", club);
            long student = Db.Count("SELECT OIDAlumnos FROM ClubAlumnos WHERE OidClub = @p0", club);
            long enrolment = Db.Count("SELECT Oid FROM ClubPersonalizadosAlumnos WHERE OidClub = @p0", club);
            long trainer = Db.Count("SELECT Oid FROM ClubEntrenadores WHERE OidCLub = @p0", club);

            // The page is given the training, student and enrolment ids in its query string.
            b.Get($"/Personalizados/Horarios.aspx?E={training}&A={student}&EA={enrolment}");
            // Choosing the trainer posts back and fills the date list.
            b.Post(new Dictionary<string, string> { [P + "ddlEntrenador"] = trainer.ToString() }, P + "ddlEntrenador");
            string dates = Regex.Match(b.Html, "dateFechas.*?</select>", RegexOptions.Singleline).Value;
            // Only option values shaped like 10-character dates are taken and parsed.
            var offered = Regex.Matches(dates, "value=\"([0-9-]{10})\"").Select(m => DateTime.Parse(m.Groups[1].Value)).ToList();
            Assert.NotEmpty(offered);
            // The trainer's only slot is on day 2, so every date offered must be a Tuesday.
            Assert.All(offered, d => Assert.Equal(DayOfWeek.Tuesday, d.DayOfWeek));

            string date = offered[0].ToString("yyyy-MM-dd");
            // Choosing a date posts back and lists that day's slots by description.
            b.Post(new Dictionary<string, string> { [P + "dateFechas"] = date }, P + "dateFechas");
            Assert.Contains("Martes 9 a 10", b.Html);
            // The first repeater item's button books the slot shown for the chosen date.
            b.Post(new Dictionary<string, string> { [b.Name("repeaterHorarios$ctl01$ctl00")] = "Reservar" });
            // The booking row stores the chosen date, compared by its date part only.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubPersonalizadosAlumnosHorarios WHERE OIDClub = @p0 AND OIDAlumno = @p1 AND OIDPersonalizado = @p2 AND OIDEntrenador = @p3 AND date(Fecha) = @p4", club, student, training, trainer, date));
            // Booking also records the trainer on the enrolment itself.
            Assert.Equal(trainer, Db.Count("SELECT OidEntrenador FROM ClubPersonalizadosAlumnos WHERE Oid = @p0", enrolment));
        }
    }
}
