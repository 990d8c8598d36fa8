/*
 * Drives a club's own account pages: the profile form, the state and municipality lists, the
 * colour theme, the companies list, role-based access and the users list. Controls inside the
 * master page's content area are posted under the `P` prefix, or under names resolved with
 * `b.Name`. `SignIn` logs in through the real sign-in form, so settings are read back in a new
 * session. The assertions join several columns with "|" into one string, so a single comparison
 * checks them all.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Sistema_web.Tests
{
    /// <summary>Club profile, companies and users.</summary>
    public class PerfilTests
    {
        /// <summary>
        /// The WebForms naming prefix that the content-area controls carry in their posted names.
        /// </summary>
        const string P = "ctl00$ContentPlaceHolder1$";

        static Browser SignIn(string email, string password)
        {
            // A new browser means a new session. A wrong password leaves the sign-in page showing
            // its error.
            return new Browser().Get("/Cuenta/Iniciar-Sesion.aspx").Post(new Dictionary<string, string> {
                ["txtUsuario"] = email, ["txtPassword"] = password, ["btnIniciarSesion"] = "Entrar" });
        }

        [Fact]
        public void ClubWithoutLogoSavesItsProfileLogoAndPassword()
        {
            var b = Browser.SignedInClub("perfil@club.mx");
            // A freshly signed-in club lands on its profile page.
            Assert.EndsWith("/Cuenta/Perfil-Usuario.aspx", b.Url);
            long club = Db.Club("perfil@club.mx");

            // Choosing the state first makes a postback that fills in the municipality list, so
            // municipality 6 can then be chosen.
            b.Post(new Dictionary<string, string> { [P + "cmbEstado"] = "2" }, P + "cmbEstado");
            b.Post(new Dictionary<string, string> {
                [P + "txtCodigoClub"] = "PERFIL", [P + "txtNombreEmpresa"] = "Club Perfil", [P + "ddlDisciplina"] = "3", [P + "cmbMunicipios"] = "6",
                [P + "txtCodigoPostal"] = "45010", [P + "txtCorreo"] = "contacto@perfil.mx", [P + "txtTelefono"] = "3312345678", [P + "txtTelefonoFijo"] = "3300000000",
                [P + "btnGuardar"] = "Guardar" }, files: new[] { (P + "duImagenEmpresa", "logo.png", new byte[] { 137, 80, 78, 71 }) });
            // The four uploaded logo bytes give `length(LogoTipo)` = 4. State 2 and municipality 6
            // are stored as posted.
            Assert.Equal("Club Perfil|3|45010|PERFIL|2|6|4", Db.Scalar("SELECT Nombre || '|' || OidDisciplina || '|' || CP || '|' || CodigoClub || '|' || OIDEntidadFederativa || '|' || OIDMunicipio || '|' || length(LogoTipo) FROM ClubClubs WHERE OidClub = @p0", club));
            // The page then shows "Zapopan", which belongs to state 2's municipality list.
            Assert.Contains("Zapopan", b.Html);
            // The club's e-mail and phone are the club's: the user keeps his own, and signs in with them.
            Assert.Equal("contacto@perfil.mx|perfil@club.mx", Db.Scalar("SELECT c.CorreoElectronico || '|' || u.Correo FROM ClubClubs c JOIN OpeUsuarios u ON u.OIDEmpresa = c.OidClub WHERE c.OidClub = @p0", club));
            // Signed in again, the profile shows the saved state, municipality and discipline, and saving it again keeps them.
            b = SignIn("perfil@club.mx", "clave123").Get("/Cuenta/Perfil-Usuario.aspx");
            // The three dropdowns open on the saved values, which is what keeps the next save from
            // clearing them.
            Assert.Equal("2|6|3", b.Fields()[P + "cmbEstado"] + "|" + b.Fields()[P + "cmbMunicipios"] + "|" + b.Fields()[P + "ddlDisciplina"]);
            // Saving with no field changed must not fail.
            b.Post(new Dictionary<string, string> { [P + "btnGuardar"] = "Guardar" });
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            // The ids are unchanged after that save.
            Assert.Equal("2|6|3", Db.Scalar("SELECT OIDEntidadFederativa || '|' || OIDMunicipio || '|' || OidDisciplina FROM ClubClubs WHERE OidClub = @p0", club));

            // The new password and its confirmation match.
            b.Post(new Dictionary<string, string> { [P + "txtContraseniaNueva"] = "nueva1", [P + "txtConfirmarContrasenia"] = "nueva1", [P + "btnResetearPassword"] = "Cambiar" });
            // After the change, the old password no longer signs in.
            Assert.Contains("Usuario y/o Contraseña incorrectos", SignIn("perfil@club.mx", "clave123").Html);
            // A successful sign-in goes to the dashboard.
            Assert.EndsWith("/Informacion/Dashboard.aspx", SignIn("perfil@club.mx", "nueva1").Url);
        }

        [Fact]
        public void ClubDataIsSavedWithoutAState()
        {
            var b = Browser.SignedInClub("sinestado@club.mx");
            // No state is posted, so no municipality can be chosen either.
            b.Post(new Dictionary<string, string> { [P + "txtNombreEmpresa"] = "Club Sin Estado", [P + "txtCorreo"] = "sinestado@club.mx", [P + "btnGuardar"] = "Guardar" });
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            // The club is saved with a NULL state rather than an error.
            Assert.Equal("Club Sin Estado", Db.Scalar("SELECT Nombre FROM ClubClubs WHERE OidClub = @p0 AND OIDEntidadFederativa IS NULL", Db.Club("sinestado@club.mx")));
        }

        [Fact]
        public void MunicipalitiesFollowTheChosenState()
        {
            var b = Browser.SignedInClub("estados@club.mx");
            b.Post(new Dictionary<string, string> { [P + "cmbEstado"] = "2" }, P + "cmbEstado");
            // The lazy, single-line match takes the municipality select from its name to its first
            // closing tag.
            string jalisco = Regex.Match(b.Html, "cmbMunicipios.*?</select>", RegexOptions.Singleline).Value;
            b.Post(new Dictionary<string, string> { [P + "cmbEstado"] = "3" }, P + "cmbEstado");
            string nuevoLeon = Regex.Match(b.Html, "cmbMunicipios.*?</select>", RegexOptions.Singleline).Value;
            // Each state's list holds only its own municipalities, checked both ways.
            Assert.Contains("Zapopan", jalisco);
            Assert.DoesNotContain("Monterrey", jalisco);
            Assert.Contains("Monterrey", nuevoLeon);
            Assert.DoesNotContain("Zapopan", nuevoLeon);
        }

        [Fact]
        public void FirstThemeChangeGivesTheClubItsOwnThemeAndLaterOnesUpdateIt()
        {
            var b = Browser.SignedInClub("colores@club.mx");
            long club = Db.Club("colores@club.mx");
            // The number of themes before the change. Exactly one more is allowed after both
            // changes.
            long temas = Db.Count("SELECT COUNT(*) FROM CatTemas");
            b.Post(new Dictionary<string, string> { [P + "txtColorPrincipal"] = "#112233", [P + "txtColorSecundario"] = "#445566", [P + "btnConfigurarTema"] = "Guardar" });
            long tema = Db.Count("SELECT OIDTema FROM ClubClubs WHERE OidClub = @p0", club);
            // The club moves off theme 1, the shared default, onto a theme of its own.
            Assert.NotEqual(1, tema);
            // A second change posts only the main colour.
            b.Post(new Dictionary<string, string> { [P + "txtColorPrincipal"] = "#778899", [P + "btnConfigurarTema"] = "Guardar" });
            // That second change updates the club's theme instead of adding another.
            Assert.Equal(temas + 1, Db.Count("SELECT COUNT(*) FROM CatTemas"));
            Assert.Equal(tema, Db.Count("SELECT OIDTema FROM ClubClubs WHERE OidClub = @p0", club));
            // The colour is stored without its "#".
            Assert.Equal("778899", Db.Scalar("SELECT HexaPrincipalColor FROM CatTemas WHERE OIDTema = @p0", tema));
            // Theme 1 keeps its own colour, so the edits never touched the shared theme.
            Assert.Equal("0090BF", Db.Scalar("SELECT HexaPrincipalColor FROM CatTemas WHERE OIDTema = 1"));
            // The dashboard writes the club's colour into its inline CSS.
            Assert.Contains(".text-primary { color: #778899", b.Get("/Informacion/Dashboard.aspx").Html);
        }

        [Fact]
        public void CompaniesListsTheGroupsClubsAndDropsOrSuspendsOne()
        {
            var b = Browser.SignedInClub("empresas@club.mx").Get("/Configuracion/Empresas.aspx");
            long club = Db.Club("empresas@club.mx");
            Assert.EndsWith("/Configuracion/Empresas.aspx", b.Url);
            // The list shows this club under its generated name.
            Assert.Contains("Club empresas@club.mx", b.Html);
            // `b.Name` turns a short control name into the full posted name. The hidden field
            // carries "OIDEmpresa=" plus the id.
            b.Post(new Dictionary<string, string> { [b.Name("hiddenEmpresa")] = "OIDEmpresa=" + club, [b.Name("btnSuspender")] = "Suspender" });
            b.Post(new Dictionary<string, string> { [b.Name("hiddenEmpresa")] = "OIDEmpresa=" + club, [b.Name("btnBaja")] = "Dar de baja" });
            // Suspending and then dropping leave both flags set, along with a drop date.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ClubClubs WHERE OidClub = @p0 AND Baja = 1 AND Suspendido = 1 AND FechaBaja IS NOT NULL", club));
        }

        [Fact]
        public void RoleWithoutVerEmpresasIsSentAwayFromCompanies()
        {
            Browser.SignedInClub("recepcion@club.mx");
            long club = Db.Club("recepcion@club.mx");
            // This role can see the full dashboard but not companies.
            Db.Scalar("INSERT INTO OpeUsuariosRoles (OIDEmpresa, Descripcion, VerDashboardEstudiante, VerDashboardCompleto, VerEmpresas) VALUES (@p0, 'Recepción', 0, 1, 0)", club);
            // `MAX(idRol)` picks the role just inserted.
            Db.Scalar("UPDATE OpeUsuarios SET OIDRol = (SELECT MAX(idRol) FROM OpeUsuariosRoles) WHERE Correo = 'recepcion@club.mx'");
            // The user signs in again so that the new role applies to the session.
            var b = SignIn("recepcion@club.mx", "clave123").Get("/Configuracion/Empresas.aspx");
            // The check is only that the browser did not stay on the companies page, not where it
            // went.
            Assert.DoesNotContain("/Configuracion/Empresas.aspx", b.Url);
        }

        [Fact]
        public void UsersListsTheClubsUsers()
        {
            var b = Browser.SignedInClub("usuarios@club.mx").Get("/Configuracion/Usuarios.aspx");
            Assert.Contains("usuarios@club.mx", b.Html);
            Assert.Contains("Administrador", b.Html);
            // A user from another club never appears in this list.
            Assert.DoesNotContain("empresas@club.mx", b.Html);
        }
    }
}
