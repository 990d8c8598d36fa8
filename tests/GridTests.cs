/*
 * Drives the grid pages for expenses, expense types, training centres and membership plans through
 * a signed-in `Browser`, then checks the stored rows with direct `Db` queries. Each test signs in
 * under its own e-mail and resolves that club's id with `Db.Club`, so its rows stay apart from
 * other tests. Rows are added and edited with `GridSave`, using "new" or "edit:" plus the row id,
 * and removed with `Delete` through a hidden field and a button. `Db.Count` returns the first
 * column of a query as a number, so it also reads ids, folios and amounts, not only counts.
 */
using System.Collections.Generic;
using Xunit;

namespace Sistema_web.Tests
{
    /// <summary>Grid pages: expenses, expense types, training centres and plans.</summary>
    public class GridTests
    {
        [Fact]
        public void ExpensesAreAddedWithTheNextFolioEditedAndDeleted()
        {
            // `Get` returns the same browser, so `b` is signed in and on the expenses page for
            // every later call in this test.
            var b = Browser.SignedInClub("gastos@club.mx").Get("/Gastos/Gastos.aspx");
            long club = Db.Club("gastos@club.mx");
            b.GridSave("gridGastos", "new", new Dictionary<string, string> { ["Descripcion"] = "Balones", ["Importe"] = "150.50" });
            // The posted Folio of 99 is not kept: the next assertion expects folio 2, the one
            // after the folio 1 that "Balones" received.
            b.GridSave("gridGastos", "new", new Dictionary<string, string> { ["Descripcion"] = "Redes", ["Importe"] = "80", ["Folio"] = "99" });
            Assert.Contains("Redes", b.Html);
            // Folios count up per club: "Balones" was saved first and gets 1, and "Redes" gets 2.
            Assert.Equal(2, Db.Count("SELECT Folio FROM ClubGastos WHERE OIDClub = @p0 AND Descripcion = 'Redes'", club));
            Assert.Equal(1, Db.Count("SELECT Folio FROM ClubGastos WHERE OIDClub = @p0 AND Descripcion = 'Balones'", club));
            // Both expenses must point at the signed-in user, which the join checks through that
            // user's e-mail.
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM ClubGastos g JOIN OpeUsuarios u ON u.OIDUsuario = g.OIDUsuario WHERE g.OIDClub = @p0 AND u.Correo = 'gastos@club.mx'", club));

            // The id is read back from the table because the grid save does not return it.
            long id = Db.Count("SELECT OIDGasto FROM ClubGastos WHERE OIDClub = @p0 AND Descripcion = 'Balones'", club);
            b.GridSave("gridGastos", "edit:" + id, new Dictionary<string, string> { ["Descripcion"] = "Balones nuevos", ["Importe"] = "200" });
            // `Db.Count` reads the amount as a number, so the edited "200" compares as 200L. The
            // WHERE on the new description also proves the description changed.
            Assert.Equal(200L, Db.Count("SELECT Importe FROM ClubGastos WHERE OIDGasto = @p0 AND Descripcion = 'Balones nuevos'", id));

            // The hidden field and the key name are the same here. The centres page further down
            // uses a different key name.
            b.Delete("hiddenGastos", "hiddenGastos", id, "btnEliminarGasto");
            // The delete removes the row rather than flagging it, so the count is zero.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ClubGastos WHERE OIDGasto = @p0", id));
            Assert.DoesNotContain("Balones nuevos", b.Html);
        }

        [Fact]
        public void DeleteOnlyTouchesTheSignedInClubsRows()
        {
            // A separate browser and club own the row that the other club will try to change.
            var owner = Browser.SignedInClub("dueno@club.mx").Get("/Gastos/Gastos.aspx");
            owner.GridSave("gridGastos", "new", new Dictionary<string, string> { ["Descripcion"] = "Ajeno", ["Importe"] = "1" });
            // There is no club filter here, so this relies on "Ajeno" being used by only one row
            // in the whole database.
            long id = Db.Count("SELECT OIDGasto FROM ClubGastos WHERE Descripcion = 'Ajeno'");

            var other = Browser.SignedInClub("otro@club.mx").Get("/Gastos/Gastos.aspx");
            // Rows from another club are never listed for the signed-in club.
            Assert.DoesNotContain("Ajeno", other.Html);
            // Both the delete and the edit name the foreign row's id directly. Neither may change
            // it, and the next assertion checks that the description is still the original.
            other.Delete("hiddenGastos", "hiddenGastos", id, "btnEliminarGasto");
            other.GridSave("gridGastos", "edit:" + id, new Dictionary<string, string> { ["Descripcion"] = "Cambiado" });
            Assert.Equal("Ajeno", Db.Scalar("SELECT Descripcion FROM ClubGastos WHERE OIDGasto = @p0", id));
        }

        [Fact]
        public void ExpenseTypeInUseIsNotDeleted()
        {
            var b = Browser.SignedInClub("tipos@club.mx").Get("/Gastos/Gastos_tipo.aspx");
            long club = Db.Club("tipos@club.mx");
            b.GridSave("gridGastosTipo", "new", new Dictionary<string, string> { ["Descripcion"] = "Material" });
            b.GridSave("gridGastosTipo", "new", new Dictionary<string, string> { ["Descripcion"] = "Renta" });
            // The type ids are read per club, so types with the same name in other clubs cannot be
            // picked up.
            long material = Db.Count("SELECT OIDTipoGasto FROM CATTipoGasto WHERE OIDClub = @p0 AND Descripcion = 'Material'", club);
            long renta = Db.Count("SELECT OIDTipoGasto FROM CATTipoGasto WHERE OIDClub = @p0 AND Descripcion = 'Renta'", club);

            // The expense refers to the "Material" type, which puts that type in use. "Renta"
            // stays unused.
            b.Get("/Gastos/Gastos.aspx").GridSave("gridGastos", "new", new Dictionary<string, string> { ["Descripcion"] = "Conos", ["OIDTipoGasto"] = material.ToString(), ["Importe"] = "10" });
            // The expense grid shows the type's description in its own cell, not the id.
            Assert.Contains("<td>Material</td>", b.Html);

            // `Get` returns to the types page before deleting. The next `Delete` reuses that page.
            b.Get("/Gastos/Gastos_tipo.aspx").Delete("hiddenTipoGastos", "hiddenTipoGastos", material, "btnEliminarTipoGasto");
            b.Delete("hiddenTipoGastos", "hiddenTipoGastos", renta, "btnEliminarTipoGasto");
            // The type that an expense uses survives the delete, while the unused one is removed.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM CATTipoGasto WHERE OIDTipoGasto = @p0", material));
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM CATTipoGasto WHERE OIDTipoGasto = @p0", renta));
        }

        [Fact]
        public void TrainingCentresAreAddedEditedAndDeleted()
        {
            var b = Browser.SignedInClub("centros@club.mx").Get("/Configuracion/Centros_de_Entrenamiento.aspx");
            long club = Db.Club("centros@club.mx");
            // "Activo" is posted as the text "true" and is stored as 1, which the id lookup below
            // requires.
            b.GridSave("gridCentrosDeTrabajo", "new", new Dictionary<string, string> { ["Descripcion"] = "Unidad Norte", ["Ciudad"] = "Monterrey", ["Activo"] = "true" });
            long id = Db.Count("SELECT Oid FROM ClubClubsCentrosEntrenamiento WHERE OidClub = @p0 AND Descripcion = 'Unidad Norte' AND Activo = 1", club);
            // The edit posts only the description.
            b.GridSave("gridCentrosDeTrabajo", "edit:" + id, new Dictionary<string, string> { ["Descripcion"] = "Unidad Sur" });
            Assert.Contains("Unidad Sur", b.Html);
            // The flag is still 1 after that edit, so fields left out of an edit are not reset.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubClubsCentrosEntrenamiento WHERE Oid = @p0 AND Activo = 1", id));
            // This page's hidden field takes a different key name, "Oid", before the id.
            b.Delete("hiddenCentroEntrenamiento", "Oid", id, "btnEliminarCentro");
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ClubClubsCentrosEntrenamiento WHERE Oid = @p0", id));
        }

        [Fact]
        public void PlanNobodyHoldsIsDeletedAndHeldPlanSuspendsItsHolders()
        {
            var b = Browser.SignedInClub("planes@club.mx").Get("/Membresias/Membresias.aspx");
            long club = Db.Club("planes@club.mx");
            // Both plans use the same payment frequency and automatic charge, so the only
            // difference between them is whether a student holds one.
            b.GridSave("gridMembrecias", "new", new Dictionary<string, string> { ["Descripcion"] = "Libre", ["Costo"] = "300", ["FrecuenciaPago"] = "3", ["CargoAutomatico"] = "true" });
            b.GridSave("gridMembrecias", "new", new Dictionary<string, string> { ["Descripcion"] = "Usada", ["Costo"] = "500", ["FrecuenciaPago"] = "3", ["CargoAutomatico"] = "true" });
            // Neither description contains "Mensual", so it must come from how the grid renders
            // the payment frequency.
            Assert.Contains("Mensual", b.Html);
            long libre = Db.Count("SELECT Oid FROM ClubMembresias WHERE OidClub = @p0 AND Descripcion = 'Libre'", club);
            long usada = Db.Count("SELECT Oid FROM ClubMembresias WHERE OidClub = @p0 AND Descripcion = 'Usada'", club);
            // `Db.Scalar` also runs plain statements. Here it inserts an active, unsuspended
            // student directly.
            Db.Scalar("INSERT INTO ClubAlumnos (OidClub, Nombre, FechaNacimiento, Activo, Suspendido) VALUES (@p0, 'Ana', '2010-01-01', 1, 0)", club);
            // `MAX` picks the student just inserted, assuming ids grow.
            long alumno = Db.Count("SELECT MAX(OIDAlumnos) FROM ClubAlumnos");
            // Student Ana holds "Usada" through an active link row, while "Libre" has no holders.
            Db.Scalar("INSERT INTO ClubMembresiasAlumnos (OidClub, OidAlumno, OidMembresia, Activo) VALUES (@p0, @p1, @p2, 1)", club, alumno, usada);

            // Both deletes go through the same page and button. Only whether a plan has holders
            // decides the result.
            b.Delete("hiddenMembresias", "hiddenMembresias", libre, "btnEliminarmembresia");
            b.Delete("hiddenMembresias", "hiddenMembresias", usada, "btnEliminarmembresia");
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ClubMembresias WHERE Oid = @p0", libre));
            // The held plan is kept, but its automatic charge is switched off.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubMembresias WHERE Oid = @p0 AND CargoAutomatico = 0", usada));
            // The holder is suspended and made inactive, with this exact reason stored.
            Assert.Equal("Se suspendió la membrecía asociada al alumno", Db.Scalar("SELECT MotivoSuspendido FROM ClubAlumnos WHERE OIDAlumnos = @p0 AND Suspendido = 1 AND Activo = 0", alumno));
        }
    }
}
