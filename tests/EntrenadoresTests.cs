/*
 * Tests the trainer portal: signing in with club code, email and NIP, and recording today's
 * attendance. Both tests build their club with
 * PersonalizadosTests.ClubWithTrainerTrainingAndEnrolment. They rely on its trainer signing in
 * with NIP 1234 and a student appearing in its training. Each test sets the club code directly in
 * the database before signing in.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Sistema_web.Tests
{
    /// <summary>Trainer portal: sign-in and attendance.</summary>
    public class EntrenadoresTests
    {
        const string P = "ctl00$ContentPlaceHolder1$";

        /// <summary>
        /// Loads the trainer sign-in page, then posts code, email and NIP with lbtnIniciarSesion as
        /// the postback target.
        /// </summary>
        static Browser SignIn(string code, string email, string nip)
        {
            return new Browser().Get("/Cuenta/Iniciar-Sesion-Entrenador.aspx").Post(new Dictionary<string, string> {
                ["txtCodigoClub"] = code, ["txtCorreo"] = email, ["txtNip"] = nip }, "lbtnIniciarSesion");
        }

        [Fact]
        public void TrainerSignsInOnlyWithHisClubCodeEmailAndNip()
        {
            PersonalizadosTests.ClubWithTrainerTrainingAndEnrolment("portal@club.mx");
            Db.Scalar("UPDATE ClubClubs SET CodigoClub = 'PORTAL' WHERE CorreoElectronico = 'portal@club.mx'");
            // Refused in three ways: an unknown club code, a wrong NIP and an empty NIP.
            Assert.Contains("no está asociado ningún club", SignIn("NADA", "carlos@portal@club.mx", "1234").Html);
            Assert.Contains("Usuario y/o Contraseña incorrectos", SignIn("PORTAL", "carlos@portal@club.mx", "4321").Html);
            Assert.Contains("Usuario y/o Contraseña incorrectos", SignIn("PORTAL", "carlos@portal@club.mx", "").Html);
            var b = SignIn("PORTAL", "carlos@portal@club.mx", "1234");
            Assert.EndsWith("/Entrenamientos/Asistencias.aspx", b.Url);
            Assert.Contains("Carlos", b.Html);
            b.Post(new Dictionary<string, string>(), b.Name("btnLogOut"));
            Assert.Contains("lbtnIniciarSesion", b.Html);
        }

        [Fact]
        public void TodaysAttendanceIsGeneratedOnceAndSavedTicksComeBack()
        {
            PersonalizadosTests.ClubWithTrainerTrainingAndEnrolment("asistencias@club.mx");
            long club = Db.Club("asistencias@club.mx");
            long training = Db.Count("SELECT Oid FROM ClubPersonalizados WHERE OidClub = @p0", club);
            Db.Scalar("UPDATE ClubClubs SET CodigoClub = 'ASIST' WHERE OidClub = @p0", club);
            var b = SignIn("ASIST", "carlos@asistencias@club.mx", "1234");

            // Choosing the training posts back with the dropdown as event target; after this,
            // today's attendance rows exist for the club.
            b.Post(new Dictionary<string, string> { [P + "ddlEntrenamientos"] = training.ToString() }, P + "ddlEntrenamientos");
            Assert.Contains("Ana", b.Html);
            string sql = "SELECT COUNT(*) FROM ClubPersonalizadosAsistencias WHERE OIDClub = @p0 AND date(DiaAsistencia) = date('now', 'localtime')";
            // Exactly one attendance row for today.
            Assert.Equal(1, Db.Count(sql, club));
            // Ticks today's box and saves.
            b.Post(new Dictionary<string, string> { [b.Name("chkAsistenciaHoy")] = "on", [P + "btnGuardarAsistencias"] = "Guardar" });

            // Reopening and choosing the training again must not add a second row, and the saved
            // tick comes back checked and stored as Asistio = 1.
            b.Get("/Entrenamientos/Asistencias.aspx").Post(new Dictionary<string, string> { [P + "ddlEntrenamientos"] = training.ToString() }, P + "ddlEntrenamientos");
            Assert.Matches("<input[^>]*chkAsistenciaHoy[^>]*checked", b.Html);
            Assert.Equal(1, Db.Count(sql, club));
            Assert.Equal(1, Db.Count(sql + " AND Asistio = 1", club));
        }
    }
}
