/*
 * Master page for the student area. On every load it signs out any session that lacks a club id,
 * and otherwise fills the header with the club's unread notices, the club logo and the student's
 * name. CargarCSS separately turns the club's theme record into an inline style block and caches
 * that theme in session. Every session read goes through the HttpContext captured when the page
 * object is created, and each method opens its own short-lived MyClubEntities context. CargarCSS
 * reads OIDClub unconditionally, so it relies on that key being set.
 */
using Sistema_web.Modelo;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web
{
    public partial class Site_Alumnos : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Helper used only to turn the club's logo bytes into an image URL.
        /// </summary>
        TCITools.Herramientas herramientas = new TCITools.Herramientas();
        /// <summary>
        /// Captured when the master page is constructed during a request; every session read and
        /// write in this class goes through it.
        /// </summary>
        private HttpContext context = HttpContext.Current;
        protected void Page_Load(object sender, EventArgs e)
        {

            // CerrarSesion redirects, and Response.Redirect ends the request, so the header is
            // loaded only for sessions that still hold OIDClub.
            if (context.Session["OIDClub"] == null)
            {
                CerrarSesion();
            }
            fncCargarNombreEmpresa();
        }

        /// <summary>
        /// Builds one string holding a complete style element from the club's theme. It looks up
        /// the club by OIDClub, then the CatTemas row by the club's OIDTema, and appends one rule
        /// per selector. Theme fields are inserted straight after a '#', so they are expected as
        /// bare hex digits; HexaLink = "1a2b3c" yields "a { color: #1a2b3c; ...". It needs OIDClub
        /// set to an integer string and a matching club and theme row.
        /// </summary>
        public string CargarCSS()
        {
            string css = "";
            // Convert.ToInt32 parses the text of the session value, so a non-numeric value raises
            // a FormatException here.
            int _OIDEmpresa = Convert.ToInt32(context.Session["OIDClub"].ToString());

            CatTemas base_colores;
            using (MyClubEntities dc = new MyClubEntities())
            {

                var oEmpresa = dc.ClubClubs.FirstOrDefault(ss => ss.OidClub == _OIDEmpresa);

                // The theme is chosen through the club record, so two clubs sharing an OIDTema
                // render the same colours.
                base_colores = dc.CatTemas.FirstOrDefault(ss => ss.OIDTema == oEmpresa.OIDTema);

                // Overwrites the BaseColors session entry with the theme object on every call.
                context.Session["BaseColors"] = base_colores;

                // The opening and closing tags are part of the result, so it is a whole element
                // rather than bare rules.
                css = css + "<style>";
                css = css + ".bg-white {  background-color: #" + base_colores.HexaBannerSuperior + " !important; }";
                css = css + ".bg-white-Footer { background-color: #" + base_colores.HexaBannerInferior + " !important; }";

                css = css + ".topbar.navbar-light .navbar-nav .nav-item .nav-link { color: #" + base_colores.HexaBannerLabel + " }";
                css = css + ".topbar.navbar-light .navbar-nav .nav-item .nav-link:hover { color: #" + base_colores.HexaBannerLabelHover + " }";

                // The border colour equals the background, so the dropdown header shows no
                // contrasting edge.
                css = css + ".topbar .dropdown-list .dropdown-header { background-color: #" + base_colores.HexaBarrSupMensajes + "; border-color: #" + base_colores.HexaBarrSupMensajes + "; text-transform: none !important; font-size: 16px; }";

                css = css + ".modal-header { background-color: #" + base_colores.HexaBarrSupModalLogOut + " }";
                css = css + ".modal-body { color: #" + base_colores.HexaBarrSupModalLabelLogOut + " }";
                css = css + ".btn-cancelar { background-color: #" + base_colores.HexaButtonCancel + "; border-color: #" + base_colores.HexaButtonCancel + "; color: white }";
                // On hover the cancel and logout buttons invert: the background turns white and
                // their hover colour moves to the border and text.
                css = css + ".btn-cancelar:hover { background-color: #fff; border-color: #" + base_colores.HexaButtonCancelHover + "; color: #" + base_colores.HexaButtonCancelHover + " }";
                css = css + ".btn-salir { background-color: #" + base_colores.HexaButtonLogOut + "; border-color: #" + base_colores.HexaButtonLogOut + "; color: white }";
                css = css + ".btn-salir:hover { background-color: #fff; border-color: #" + base_colores.HexaButtonLogOutHover + "; color: #" + base_colores.HexaButtonLogOutHover + " }";

                css = css + "a { color: #" + base_colores.HexaLink + "; text-decoration: none; background-color: transparent; }";
                css = css + "a:hover { color: #" + base_colores.HexaLinkHover + "; text-decoration: none; background-color: transparent; }";

                // The background-image value is fixed text rather than a theme field; only the
                // border gradient runs from the principal to the second colour.
                css = css + ".bg-gradient-primary { background-color: #" + base_colores.HexaMenu1 + "; background-image: #F88017; background-size: cover; border-image: linear-gradient(100deg, #" + base_colores.HexaPrincipalColor + ", #" + base_colores.HexaSecondColor + ") 1; }";

                css = css + ".sidebar-dark .nav-item .nav-link { color: #" + base_colores.HexaMenuLabel + " }";
                css = css + ".sidebar-dark .nav-item .nav-link i { color: #" + base_colores.HexaMenuIcons + "; }";
                css = css + ".sidebar-dark .sidebar-heading { color: #" + base_colores.HexaMenuHeading + "; font-weight: 900;}";
                css = css + ".sidebar-dark hr.sidebar-divider { border-top: 1px solid; border-image: linear-gradient(100deg, #" + base_colores.HexaPrincipalColor + ", #" + base_colores.HexaSecondColor + ") 1; }";
                // All three gradient stops use HexaMenuToggle, so the toggle renders as one flat
                // colour.
                css = css + ".sidebar-dark #sidebarToggle { background: linear-gradient(90deg, #" + base_colores.HexaMenuToggle + " 20%, #" + base_colores.HexaMenuToggle + " 89%, #" + base_colores.HexaMenuToggle + " 100%); }";
                css = css + ".sidebar-dark #sidebarToggle::after { color: #" + base_colores.HexaMenuToggleIcons + ";} ";
                css = css + ".sidebar-dark .nav-item .nav-link:active, .sidebar-dark .nav-item .nav-link:focus, .sidebar-dark .nav-item .nav-link:hover { color: #" + base_colores.HexaMenuLabelHover + " }";
                // Hovered icons reuse HexaMenuHeading rather than a dedicated hover field.
                css = css + ".sidebar-dark .nav-item .nav-link:active i, .sidebar-dark .nav-item .nav-link:focus i, .sidebar-dark .nav-item .nav-link:hover i { color: #" + base_colores.HexaMenuHeading + " }";
                css = css + ".sidebar-dark .nav-item.active .nav-link,.nav-link:active i { background-color: #" + base_colores.HexaMenuIconHover + "!important; color:white!important;width: 100%; }";
                // Heading has no Hexa prefix but is still emitted after '#', so it must also hold
                // bare hex digits.
                css = css + ".sidebar .nav-item .collapse .collapse-inner .collapse-header, .sidebar .nav-item .collapsing .collapse-inner .collapse-header{ color: #" + base_colores.Heading + "}";
                css = css + ".sidebar .nav-item .collapse .collapse-inner .collapse-item.active, .sidebar .nav-item .collapsing .collapse-inner .collapse-item.active{ color:#" + base_colores.HexaSubMenuLabelSelected + " }";
                css = css + ".sidebar .nav-item .collapse .collapse-inner .collapse-item, .sidebar .nav-item .collapsing .collapse-inner .collapse-item { padding: .5rem 1rem; margin: 0 .5rem; display: block; color: #" + base_colores.HexaSubMenuLabel + "; text-decoration: none; border-radius: .35rem; white-space: nowrap }";
                css = css + ".sidebar .nav-item .collapse .collapse-inner .collapse-item:hover, .sidebar .nav-item .collapsing .collapse-inner .collapse-item:hover { background-color: #" + base_colores.HexaSubMenuLabelHover + "; color: #" + base_colores.HexaMenuLabelHover + " }";
                css = css + ".bg-submenu { background-color: #" + base_colores.HexaSubMenu + " !important; }";

                css = css + ".datos { color:#" + base_colores.HexaDatosFont + " }";

                css = css + ".cardFoto { border-top: 3px solid #" + base_colores.HexaCardFotoBorder + "; }";
                css = css + ".card-header { background-color: #" + base_colores.HexaCardHeaderBackground + "!important; border:1px solid #" + base_colores.HexaCardHeaderBorder + "; color: #" + base_colores.HexaCardHeaderFont + " }";

                css = css + ".btn-follow{ background-color: #" + base_colores.HexaButtonFollowBackground + "; border-color:#" + base_colores.HexaButtonFollowBorder + "; color: #" + base_colores.HexaButtonFollowFont + " }";

                css = css + ".nav-pills .nav-link.active, .nav-pills .show > .nav-link { background-color: #" + base_colores.HexaNavPillsActiveBackground + " }";
                css = css + ".nav-pills .nav-link.active:hover, .nav-pills .show > .nav-link { background-color: #" + base_colores.HexaNavPillsHoverBackground + "; }";
                css = css + ".nav-pills .nav-link { color: #" + base_colores.HexaNavPillsFont + " }";
                css = css + ".nav-pills .nav-link:hover { color: #" + base_colores.HexaNavPillsHoverFont + " }";

                css = css + ".dropdown-item {  color: #" + base_colores.HexaDropdownFont + "; background-color: transparent; border-left: 3px solid #" + base_colores.HexaDropdownBackground + " }";
                // This border-left shorthand gives only a width, which resets the border style to
                // none, so the coloured left border from the base rule disappears on focus and
                // hover.
                css = css + ".dropdown-item:focus {   color: #" + base_colores.HexaDropdownFocusFont + "; background-color: #" + base_colores.HexaDropdownFocusBackground + "; border-left: 3px   }";
                css = css + ".dropdown-item:hover {   color: #" + base_colores.HexaDropdownHoverFont + "; background-color: #" + base_colores.HexaDropdownHoverBackground + "; border-left: 3px   }";

                css = css + ".content-header{ background-color: #" + base_colores.HexaSecondColor + "; border-radius:5px }";

                css = css + ".frecuenciaTitle { background-color: #" + base_colores.HexaFrecuenciaBannerBackgrount + " }";
                // Text with .m-0 is forced to white whatever the theme.
                css = css + ".m-0 { color: #ffffff }";
                css = css + ".frecuenciaFont { color: #" + base_colores.HexaFrecuenciaBannerFont + " }";

                css = css + ".btn-primary { color: #" + base_colores.HexaPopupButtonFont + "; background-color: #" + base_colores.HexaPopupButtonBackground + "; }";
                css = css + ".btn-primary:hover { color: #" + base_colores.HexaPopupButtonFont + "; background-color: #" + base_colores.HexaButtonFollowBorder + "; }";

                css = css + ".trfrecuencia { background-color: #" + base_colores.HexaPrincipalColor + "; }";

                // The !important flag lets the theme's principal colour override other
                // .text-primary declarations.
                css = css + ".text-primary { color: #" + base_colores.HexaPrincipalColor + " !important; }";
                css = css + "</style>";
            }
            return css;

        }
        /// <summary>
        /// Log-out link handler; it takes the same sign-out path used when the session has no club.
        /// </summary>
        protected void lbtnCerrarSesion_Click(object sender, EventArgs e)
        {
            CerrarSesion();
        }
        /// <summary>
        /// Reads company before RemoveAll, since clearing the session would lose it, then redirects
        /// to the student login carrying it. Company "abc" gives
        /// ~/Cuenta/iniciar-sesion-Alumnos.aspx?company=abc, while a missing or empty value gives
        /// the bare login URL.
        /// </summary>
        private void CerrarSesion()
        {
            string company;

            if (context.Session["company"] != null)
            {
                company = context.Session["company"].ToString();
            }
            else
            {
                company = "";
            }


            // Clears every session key, including OIDClub, OIDAlumno and BaseColors.
            context.Session.RemoveAll();
            if (company != "")
            {
                this.Response.Redirect("~/Cuenta/iniciar-sesion-Alumnos.aspx?company=" + company);
            }
            else
            {
                this.Response.Redirect("~/Cuenta/iniciar-sesion-Alumnos.aspx");
            }
        }

        /// <summary>
        /// Fills the header with the unread notice count and list, the club logo and the student
        /// name. Besides OIDClub it needs OIDAlumno in session as an integer string. If OIDClub is
        /// missing, every control is left untouched.
        /// </summary>
        private void fncCargarNombreEmpresa()
        {
            if (context.Session["OIDClub"] != null)
            {
                int _OIDEmpresa = Convert.ToInt32(context.Session["OIDClub"].ToString());

                int _OIDUsuario = Convert.ToInt32(context.Session["OIDAlumno"].ToString());

                using (MyClubEntities dc = new MyClubEntities())
                {
                    // Unread means Estado false, and notices are matched on the club id as
                    // recipient, not the student id. ToList runs the query once, so the count and
                    // the repeater share the same rows.
                    var avisos = dc.CatAvisos.Where(ss => ss.OIDUsuarioDestino == _OIDEmpresa && ss.Estado == false).ToList();
                    lblContadorAvisos.Text = avisos.Count.ToString();
                    repeaterMensajes.DataSource = avisos;
                    repeaterMensajes.DataBind();

                    ClubClubs oEmpresa = dc.ClubClubs.FirstOrDefault(ss => ss.OidClub == _OIDEmpresa);
                    if (oEmpresa != null)
                    {
                        // A missing club leaves the image URL unchanged; a club without logo bytes
                        // gets the default system logo.
                        imgUsuario.ImageUrl = oEmpresa.LogoTipo != null ? herramientas.ByteArrayToUrl(oEmpresa.LogoTipo) : "~/Content/img/logo-sistema.png";
                    }

                    var oUsuario = dc.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == _OIDUsuario);
                    if (oUsuario != null)
                    {

                        // A null Nombre shows a placeholder; otherwise the trimmed Nombre and
                        // Apellidos are joined with one space, so " Ana " and "Ruiz " give "Ana
                        // Ruiz". A null Apellidos leaves a trailing space: "Ana ".
                        lblNombreUsuario.Text = oUsuario.Nombre == null ? "Nombre del Usuario" : oUsuario.Nombre.Trim() + " " + (oUsuario.Apellidos != null ? oUsuario.Apellidos.Trim() : "");
                    }

                }
            }
        }
    }
}
