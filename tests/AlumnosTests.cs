/*
 * Exercises the club's student administration: enrolling students, suspending them and adding
 * tutors; making students plan holders and charging them; removing, suspending or dropping
 * holders; and keeping sporting and medical history. ClubWithPlanAndStudents builds the common
 * start of one 500 automatic-charge plan plus named students. Student looks up a student's id by
 * name, and AddHolder enrols a student on the plan while checking the control number. Assertions
 * read the database directly, and each test uses its own club email to keep its rows apart.
 */
using System.Collections.Generic;
using Xunit;

namespace Sistema_web.Tests
{
    /// <summary>Students, plan holders, charges and history.</summary>
    public class AlumnosTests
    {
        /// <summary>
        /// Control-name prefix of the content area, used to build the posted field names.
        /// </summary>
        const string P = "ctl00$ContentPlaceHolder1$";

        /// <summary>A club with a monthly automatic-charge plan of 500 and the given students.</summary>
        static Browser ClubWithPlanAndStudents(string email, params string[] students)
        {
            var b = Browser.SignedInClub(email).Get("/Membresias/Membresias.aspx");
            // Saves a new row through the plan grid; the same monthly automatic-charge plan
            // costing 500 is used by every test below.
            b.GridSave("gridMembrecias", "new", new Dictionary<string, string> { ["Descripcion"] = "Mensual", ["Costo"] = "500", ["FrecuenciaPago"] = "3", ["CargoAutomatico"] = "true" });
            b.Get("/AlumnosySocios/Alumnos.aspx");
            foreach (string student in students)
                b.GridSave("gridAlumno", "new", new Dictionary<string, string> { ["Nombre"] = student, ["Apellidos"] = "Prueba", ["FechaNacimiento"] = "2012-05-01" });
            return b;
        }

        /// <summary>
        /// Looks up a student id by first name within one club; the names are unique inside each
        /// test's club, so the single value read is that student's.
        /// </summary>
        static long Student(long club, string name) { return Db.Count("SELECT OIDAlumnos FROM ClubAlumnos WHERE OidClub = @p0 AND Nombre = @p1", club, name); }

        /// <summary>Adds a holder through the popup; the control number saved is the one the popup showed.</summary>
        static Browser AddHolder(Browser b, long student, string discount)
        {
            // The popup fills in the control number before saving; it is read from the page's
            // current fields so it can be compared with what is stored.
            string shown = b.Fields()[P + "txtNumControl"];
            b.Post(new Dictionary<string, string> { [P + "ddlAlumnos"] = student.ToString(), [P + "txtDescuentoAutorizado"] = discount, [P + "btnGuardarNuevo"] = "Guardar" });
            // Cast to text so the stored number compares with the form's string value.
            Assert.Equal(shown, Db.Scalar("SELECT CAST(NumeroControlAsistencia AS TEXT) FROM ClubMembresiasAlumnos WHERE OidAlumno = @p0", student));
            return b;
        }

        [Fact]
        public void StudentIsAddedSuspendedAndGetsTutors()
        {
            var b = ClubWithPlanAndStudents("alumnos@club.mx", "Ana");
            long club = Db.Club("alumnos@club.mx"), ana = Student(club, "Ana");
            // A new student gets a NIP of exactly four digits.
            Assert.Matches("^[0-9]{4}$", (string)Db.Scalar("SELECT NIP FROM ClubAlumnos WHERE OIDAlumnos = @p0", ana));
            // A new student is also created active, not suspended, with OIDTipoAlumno 1, a
            // 32-character Guid and a registration date.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubAlumnos WHERE OIDAlumnos = @p0 AND Activo = 1 AND Suspendido = 0 AND OIDTipoAlumno = 1 AND length(Guid) = 32 AND FechaRegistro IS NOT NULL", ana));

            // Opens the suspension popup through its callback with the student's id in the hidden
            // field; the suspension date comes back filled in and read-only.
            string popup = b.Callback(P + "callBackSuspension", new Dictionary<string, string> { [P + "hiddenAlumno"] = "OIDAlumno=" + ana });
            Assert.Matches("value=\"[0-9]{2}/[0-9]{2}/[0-9]{4}\" readonly=\"ReadOnly\" name=\"[^\"]*txtFechaSuspension", popup);
            // Submitting the suspension flags the student both suspended and inactive and keeps
            // the reason.
            b.Post(new Dictionary<string, string> { [P + "hiddenAlumno"] = "OIDAlumno=" + ana, [P + "txtMotivoSuspension"] = "Lesión", [P + "btnSuspender"] = "Suspender" });
            Assert.Equal("Lesión", Db.Scalar("SELECT MotivoSuspendido FROM ClubAlumnos WHERE OIDAlumnos = @p0 AND Suspendido = 1 AND Activo = 0", ana));

            // The tutor grid is refreshed with the student set in the hidden field before the
            // tutor is added; the saved tutor is then found under this student and club.
            b.Post(new Dictionary<string, string> { [P + "hiddenAlumno"] = "OIDAlumno=" + ana }, P + "gridTutores", "refresh");
            b.GridSave("gridTutores", "new", new Dictionary<string, string> { ["Nombre"] = "Luis Prueba", ["Parentesco"] = "Padre" });
            Assert.Contains("Luis Prueba", b.Html);
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubAlumnosTutores WHERE OIDAlumno = @p0 AND OIDEmpresa = @p1", ana, club));
        }

        [Fact]
        public void HoldersGetTheClubsAutomaticChargesOnceAndTheyShowOnTheChargesPage()
        {
            var b = ClubWithPlanAndStudents("cargos@club.mx", "Ana", "Beto");
            long club = Db.Club("cargos@club.mx");
            b.Get("/Membresias/Alumnos.aspx");
            // The first holder gets a discount of 50 and the second an empty discount field,
            // covering both inputs.
            AddHolder(b, Student(club, "Ana"), "50");
            AddHolder(b, Student(club, "Beto"), "");
            Assert.Contains("Ana Prueba", b.Html);
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM ClubMembresiasAlumnos WHERE OidClub = @p0 AND Activo = 1", club));

            // Confirming twice must not duplicate: two holders yield exactly two charges, and the
            // discounted holder's charge is 500 - 50 = 450.
            b.Post(new Dictionary<string, string> { [P + "btnConfirmarPagar.x"] = "1", [P + "btnConfirmarPagar.y"] = "1" });
            b.Post(new Dictionary<string, string> { [P + "btnConfirmarPagar.x"] = "1", [P + "btnConfirmarPagar.y"] = "1" });
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM ClubAlumnosCargosAbonos WHERE OIDClub = @p0 AND TipoMovimiento = 'C'", club));
            Assert.Equal(450L, Db.Count("SELECT Importe FROM ClubAlumnosCargosAbonos WHERE OIDAlumno = @p0", Student(club, "Ana")));
            // Charging also stamps FechaUltimoCargo on every holder.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ClubMembresiasAlumnos WHERE OidClub = @p0 AND FechaUltimoCargo IS NULL", club));

            b.Get("/Membresias/Cargos.aspx");
            Assert.Contains("Beto Prueba", b.Html);
            // The charges page lists the undiscounted holder at the full 500.
            Assert.Contains("<td>500</td>", b.Html);
        }

        [Fact]
        public void HolderWithMovementsIsSuspendedNotDeletedAndDroppedOrSuspendedHoldersAreSavedInactive()
        {
            var b = ClubWithPlanAndStudents("bajas@club.mx", "Ana", "Beto", "Caro", "Dani");
            long club = Db.Club("bajas@club.mx");
            b.Get("/Membresias/Alumnos.aspx");
            AddHolder(b, Student(club, "Ana"), "0");
            // Charging before the other holders are added leaves only the first holder with a
            // movement.
            b.Post(new Dictionary<string, string> { [P + "btnConfirmarPagar.x"] = "1", [P + "btnConfirmarPagar.y"] = "1" });
            AddHolder(b, Student(club, "Beto"), "0");
            AddHolder(b, Student(club, "Caro"), "0");
            long ana = Db.Count("SELECT Oid FROM ClubMembresiasAlumnos WHERE OidAlumno = @p0", Student(club, "Ana"));
            long beto = Db.Count("SELECT Oid FROM ClubMembresiasAlumnos WHERE OidAlumno = @p0", Student(club, "Beto"));
            long caro = Db.Count("SELECT Oid FROM ClubMembresiasAlumnos WHERE OidAlumno = @p0", Student(club, "Caro"));

            // The hidden field carries the holder row's Oid after 'hiddenAlumno=', not the student
            // id.
            b.Post(new Dictionary<string, string> { [P + "hiddenAlumno"] = "hiddenAlumno=" + ana, [P + "btnEliminarAlumno"] = "Eliminar" });
            b.Post(new Dictionary<string, string> { [P + "hiddenAlumno"] = "hiddenAlumno=" + beto, [P + "btnEliminarAlumno"] = "Eliminar" });
            // The holder with a charge is kept as suspended and inactive; the holder without
            // movements is deleted outright.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubMembresiasAlumnos WHERE Oid = @p0 AND Suspendido = 1 AND Activo = 0", ana));
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ClubMembresiasAlumnos WHERE Oid = @p0", beto));

            // Ticking Baja with a reason in the grid edit saves the holder as dropped and
            // inactive.
            b.GridSave("gridAlumnosMembrecias", "edit:" + caro, new Dictionary<string, string> { ["Baja"] = "true", ["MotivoBaja"] = "Se mudó" });
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubMembresiasAlumnos WHERE Oid = @p0 AND Baja = 1 AND Activo = 0", caro));

            // A holder enrolled publicly has no suspension or drop flags; ticked in the grid without a reason, both popups still open.
            Db.Scalar("INSERT INTO ClubMembresiasAlumnos (OidClub, OidAlumno, OidMembresia, Activo) SELECT OidClub, @p1, OidMembresia, 1 FROM ClubMembresiasAlumnos WHERE Oid = @p0", caro, Student(club, "Dani"));
            long dani = Db.Count("SELECT Oid FROM ClubMembresiasAlumnos WHERE OidAlumno = @p0", Student(club, "Dani"));
            b.GridSave("gridAlumnosMembrecias", "edit:" + dani, new Dictionary<string, string> { ["Suspendido"] = "true", ["Baja"] = "true" });
            // Both flags are stored even though no suspension reason was given.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubMembresiasAlumnos WHERE Oid = @p0 AND Suspendido = 1 AND Baja = 1 AND MotivoSuspension IS NULL", dani));
            var hidden = new Dictionary<string, string> { [P + "hiddenAlumno"] = "hiddenAlumno=" + dani };
            // Both callbacks still return their reason fields for this holder.
            Assert.Contains("name=\"" + P + "txtMotivoSuspension\"", b.Callback(P + "callBackSuspension", hidden));
            Assert.Contains("name=\"" + P + "txtMotivoBaja\"", b.Callback(P + "callbackBaja", hidden));
        }

        [Fact]
        public void HolderIsDroppedThroughItsPopup()
        {
            var b = ClubWithPlanAndStudents("baja@club.mx", "Ana");
            long club = Db.Club("baja@club.mx");
            AddHolder(b.Get("/Membresias/Alumnos.aspx"), Student(club, "Ana"), "0");
            // This club has a single holder, so reading Oid by club finds it.
            long ana = Db.Count("SELECT Oid FROM ClubMembresiasAlumnos WHERE OidClub = @p0", club);
            // The drop popup shows the club's email.
            Assert.Contains("value=\"baja@club.mx\"", b.Callback(P + "callbackBaja", new Dictionary<string, string> { [P + "hiddenAlumno"] = "hiddenAlumno=" + ana }));
            b.Post(new Dictionary<string, string> { [P + "hiddenAlumno"] = "hiddenAlumno=" + ana, [P + "txtMotivoBaja"] = "Se mudó", [P + "btnConfirmarBaja"] = "Dar de baja" });
            // Confirming the drop stores the reason, a drop date, the Baja flag and inactivity
            // together.
            Assert.Equal("Se mudó", Db.Scalar("SELECT MotivoBaja FROM ClubMembresiasAlumnos WHERE Oid = @p0 AND Baja = 1 AND Activo = 0 AND FechaBaja IS NOT NULL", ana));
        }

        [Theory]
        [InlineData("/Historial/Deportivo.aspx", "gridHistorialDeportivoAlumno", "OidTipoEvento", "ClubAlumnosHistorialDeportivo")]
        [InlineData("/Historial/Medico.aspx", "gridHistorialMedico", "OidTipoAtencionClinica", "ClubAlumnosHistorialMedico")]
        public void HistoryIsAddedListedAndDeleted(string page, string grid, string type, string table)
        {
            // The club email includes the grid name, so each data row of the theory works in its
            // own club.
            var b = Browser.SignedInClub("historial" + grid + "@club.mx").Get(page);
            b.GridSave(grid, "new", new Dictionary<string, string> { ["Fecha"] = "2026-01-02", [type] = "2", ["Descripcion"] = "Torneo de prueba" });
            Assert.Contains("Torneo de prueba", b.Html);
            // The rowid of the newest matching row is taken, because the grid's delete command
            // addresses the row by it.
            long id = Db.Count("SELECT MAX(rowid) FROM " + table + " WHERE Descripcion = 'Torneo de prueba'");
            // An empty post with the grid as event target and 'delete:' plus the id as argument
            // removes the row from both the page and the table.
            b.Post(new Dictionary<string, string>(), P + grid, "delete:" + id);
            Assert.DoesNotContain("Torneo de prueba", b.Html);
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM " + table + " WHERE rowid = @p0", id));
        }
    }
}
