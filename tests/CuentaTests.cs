/*
 * Covers the club account pages: registration and sign-in, the themed dashboard, the administrator
 * role and assigned companies that registration leaves, sign-out, a wrong password, the remembered
 * user-name cookie, and refused registrations. Browser.SignedInClub leaves a club account signed
 * in. Several tests call it only to create the account, then act through a fresh Browser without
 * that session.
 */
using System.Collections.Generic;
using Xunit;

namespace Sistema_web.Tests
{
    public class CuentaTests
    {
        [Fact]
        public void RegisteredClubSignsInToItsThemedDashboardAndSignsOut()
        {
            var b = Browser.SignedInClub("registro@club.mx");
            // After sign-in the club lands on its user profile page.
            Assert.EndsWith("/Cuenta/Perfil-Usuario.aspx", b.Url);
            b.Get("/Informacion/Dashboard.aspx");
            Assert.EndsWith("/Informacion/Dashboard.aspx", b.Url);
            // The dashboard carries the theme's gradient rule with the asserted colour.
            Assert.Contains(".bg-gradient-primary { background-color: #0090BF", b.Html);
            Assert.Contains("registro@club.mx", b.Html);
            // Registration leaves two OpeEmpresasAsignadas rows for the club and one user holding
            // the Administrador role.
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM OpeEmpresasAsignadas a JOIN ClubClubs c ON c.OidClub = a.OIDEmpresaAsignada WHERE c.CorreoElectronico = @p0", "registro@club.mx"));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM OpeUsuarios u JOIN OpeUsuariosRoles r ON r.idRol = u.OIDRol WHERE u.Correo = @p0 AND r.Descripcion = 'Administrador'", "registro@club.mx"));

            // Signs out by posting with the rendered name of btnLogOut as the event target.
            b.Post(new Dictionary<string, string>(), b.Name("btnLogOut"));
            Assert.Contains("btnIniciarSesion", b.Html);
            // After sign-out the dashboard no longer opens and shows the sign-in form instead.
            b.Get("/Informacion/Dashboard.aspx");
            Assert.Contains("btnIniciarSesion", b.Html);
        }

        [Fact]
        public void WrongPasswordShowsTheError()
        {
            // Only creates the account; the wrong password is then tried from a new Browser.
            Browser.SignedInClub("clave@club.mx");
            var b = new Browser().Get("/Cuenta/Iniciar-Sesion.aspx").Post(new Dictionary<string, string> {
                ["txtUsuario"] = "clave@club.mx", ["txtPassword"] = "otra", ["btnIniciarSesion"] = "Entrar" });
            Assert.Contains("Usuario y/o Contraseña incorrectos", b.Html);
        }

        [Fact]
        public void RememberedUserNameIsFilledInAndNoPasswordCookieIsKept()
        {
            // A raw HttpClient is used so that the request cookies can be set by hand.
            var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, Browser.Site + "/Cuenta/Iniciar-Sesion.aspx");
            request.Headers.Add("Cookie", "UserName=recuerda@club.mx; Password=clave123");
            var response = new System.Net.Http.HttpClient().SendAsync(request).Result;
            Assert.Contains("value=\"recuerda@club.mx\"", response.Content.ReadAsStringAsync().Result);
            // The response must clear the Password cookie: an empty value with an expiry.
            Assert.Contains(response.Headers.GetValues("Set-Cookie"), c => c.StartsWith("Password=;") && c.Contains("expires="));
        }

        [Theory]
        [InlineData("distintas@club.mx", "uno", "dos", "on", "Las contraseñas no coinciden")]
        [InlineData("terminos@club.mx", "uno", "uno", null, "Favor de seleccionar aceptar terminos")]
        public void RegistrationRefusesBadInput(string email, string password, string confirm, string terms, string error)
        {
            var values = new Dictionary<string, string> {
                ["txtNombreEmpresa"] = "Club", ["txtCodigoPostal"] = "44100", ["txtUsuario"] = email,
                ["txtPassword"] = password, ["txtPasswordConfirm"] = confirm, ["btnRegistro"] = "Registrarme" };
            // A null terms value leaves the checkbox out of the form, as an unticked box would be.
            if (terms != null) values["checkTerminos"] = terms;
            var b = new Browser().Get("/Cuenta/Registro.aspx").Post(values);
            Assert.Contains(error, b.Html);
            // A refused registration stores no user under that email.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM OpeUsuarios WHERE Correo = @p0", email));
        }

        [Fact]
        public void EmailAlreadyTakenIsRefused()
        {
            Browser.SignedInClub("tomado@club.mx");
            var b = new Browser().Get("/Cuenta/Registro.aspx").Post(new Dictionary<string, string> {
                ["txtNombreEmpresa"] = "Otro", ["txtCodigoPostal"] = "44100", ["txtUsuario"] = "tomado@club.mx",
                ["txtPassword"] = "x", ["txtPasswordConfirm"] = "x", ["checkTerminos"] = "on", ["btnRegistro"] = "Registrarme" });
            Assert.Contains("no se encuentra disponible", b.Html);
        }
    }
}
