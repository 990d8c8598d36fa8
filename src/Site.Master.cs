/*
 * Master page logic shared by the content pages. Page_Load checks the session and signs out
 * through CerrarSesion when Session["OIDEmpresa"] is missing; that redirect ends the request, so
 * the header is only filled when a club is in session. The header shows the club's logo, the
 * user's mail and a count of pending notices. CargarCSS builds the club's colour rules from its
 * theme row and also leaves that row in Session["BaseColors"], where content pages such as Alumnos
 * read it to style their grids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVDARIATools;

namespace Sistema_web
{
    public partial class Site : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Helper from EVDARIATools; only ByteArrayToUrl is used, to turn the club's stored logo
        /// bytes into the image URL.
        /// </summary>
        EVDARIATools.Herramientas herramientas = new EVDARIATools.Herramientas();
        /// <summary>
        /// Captured when the master page object is created, which happens for each request, so it
        /// refers to the current request and its session.
        /// </summary>
        System.Web.HttpContext context = System.Web.HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null)
            {
                CerrarSesion();
            }
            fncCargarNombreEmpresa();
        }

        /// <summary>
        /// Returns a single string holding one &lt;style&gt; block whose colours come from the
        /// signed-in club's CatTemas row. Each Hexa column is appended right after a '#', so the
        /// table holds bare hex digits. For example, HexaBannerSuperior "1A2B3C" yields '.bg-white
        /// {  background-color: #1A2B3C !important; }'. Rules are appended in order with no line
        /// breaks, so for equal selectors a later rule wins where specificity ties.
        /// </summary>
        public string CargarCSS()
        {
            string _html = "";

            // Needs a club in session: ToString is called on the session value with no null check.
            int _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            using (var db = new Modelo.MyClubEntities())
            {
                Modelo.ClubClubs oEmpresa = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == _OIDEmpresa);
                // Both the club row and its theme row are dereferenced without a null check, so
                // each must exist for the club's OIDTema.
                Modelo.CatTemas oTema = db.CatTemas.FirstOrDefault(ss => ss.OIDTema == oEmpresa.OIDTema);
                // Overwritten on every call, so after a theme change the next render hands the new
                // row to the pages that read it.
                context.Session["BaseColors"] = oTema;
                _html += "<style>";
                //Header-Begin 
                _html += ".bg-white {  background-color: #" + oTema.HexaBannerSuperior + " !important; }";
                _html += ".bg-white-Footer { background-color: #" + oTema.HexaBannerInferior + " !important; }";
                _html += ".topbar.navbar-light .navbar-nav .nav-item .nav-link { color: #" + oTema.HexaBannerLabel + " }";
                _html += ".topbar.navbar-light .navbar-nav .nav-item .nav-link:hover { color: #" + oTema.HexaBannerLabelHover + " }";
                // The messages dropdown header uses one colour for both its fill and its border,
                // with text-transform disabled and a fixed 16px font.
                _html += ".topbar .dropdown-list .dropdown-header { background-color: #" + oTema.HexaBarrSupMensajes + "; border-color: #" + oTema.HexaBarrSupMensajes + "; text-transform: none !important; font-size: 16px; }";

                // The logout confirmation modal is themed here: header fill and body text colour.
                _html += ".modal-header { background-color: #" + oTema.HexaBarrSupModalLogOut + " }";
                _html += ".modal-body { color: #" + oTema.HexaBarrSupModalLabelLogOut + " }";

                // Cancel and logout buttons follow one pattern: a solid theme colour with white
                // text, and on hover a white fill with the hover colour moved to the border and
                // the text.
                _html += ".btn-cancelar { background-color: #" + oTema.HexaButtonCancel + "; border-color: #" + oTema.HexaButtonCancel + "; color: white }";
                _html += ".btn-cancelar:hover { background-color: #fff; border-color: #" + oTema.HexaButtonCancelHover + "; color: #" + oTema.HexaButtonCancelHover + " }";
                _html += ".btn-salir { background-color: #" + oTema.HexaButtonLogOut + "; border-color: #" + oTema.HexaButtonLogOut + "; color: white }";
                _html += ".btn-salir:hover { background-color: #fff; border-color: #" + oTema.HexaButtonLogOutHover + "; color: #" + oTema.HexaButtonLogOutHover + " }";

                _html += "a { color: #" + oTema.HexaLink + "; text-decoration: none; background-color: transparent; }";
                _html += "a:hover { color: #" + oTema.HexaLinkHover + "; text-decoration: none; background-color: transparent; }";

                //Sidebar-Begin //
                _html += ".bg-gradient-primary { background-color: #" + oTema.HexaMenu1 + "; background-image: #F88017; background-size: cover; border-image: linear-gradient(100deg, #" + oTema.HexaPrincipalColor + ", #" + oTema.HexaSecondColor + ") 1; }";
                _html += ".sidebar-dark .nav-item .nav-link { color: #" + oTema.HexaMenuLabel + " }";
                _html += ".sidebar-dark .nav-item .nav-link i { color: #" + oTema.HexaMenuIcons + "; }";
                _html += ".sidebar-dark .sidebar-heading { color: #" + oTema.HexaMenuHeading + "; font-weight: 900;}";
                // The divider reuses the same principal-to-second colour gradient at 100deg that
                // the sidebar background uses for its border image.
                _html += ".sidebar-dark hr.sidebar-divider { border-top: 1px solid; border-image: linear-gradient(100deg, #" + oTema.HexaPrincipalColor + ", #" + oTema.HexaSecondColor + ") 1; }";

                // All three gradient stops use HexaMenuToggle, so the toggle button renders as a
                // single flat colour.
                _html += ".sidebar-dark #sidebarToggle { background: linear-gradient(90deg, #" + oTema.HexaMenuToggle + " 20%, #" + oTema.HexaMenuToggle + " 89%, #" + oTema.HexaMenuToggle + " 100%); }";
                _html += ".sidebar-dark #sidebarToggle::after { color: #" + oTema.HexaMenuToggleIcons + ";} ";

                _html += ".sidebar-dark .nav-item .nav-link:active, .sidebar-dark .nav-item .nav-link:focus, .sidebar-dark .nav-item .nav-link:hover { color: #" + oTema.HexaMenuLabelHover + " }";
                // Hovered or focused menu icons take HexaMenuHeading rather than a hover colour of
                // their own, so they match the sidebar headings.
                _html += ".sidebar-dark .nav-item .nav-link:active i, .sidebar-dark .nav-item .nav-link:focus i, .sidebar-dark .nav-item .nav-link:hover i { color: #" + oTema.HexaMenuHeading + " }";

                // The !important flags let the active item's fill and white text win over the
                // hover and base rules above.
                _html += ".sidebar-dark .nav-item.active .nav-link,.nav-link:active i { background-color: #" + oTema.HexaMenuIconHover + "!important; color:white!important;width: 100%; }";

                // Reads oTema.Heading, the one colour column here without the Hexa prefix.
                _html += ".sidebar .nav-item .collapse .collapse-inner .collapse-header, .sidebar .nav-item .collapsing .collapse-inner .collapse-header{ color: #" + oTema.Heading + "}";
                _html += ".sidebar .nav-item .collapse .collapse-inner .collapse-item.active, .sidebar .nav-item .collapsing .collapse-inner .collapse-item.active{ color:#" + oTema.HexaSubMenuLabelSelected + " }";

                _html += ".sidebar .nav-item .collapse .collapse-inner .collapse-item, .sidebar .nav-item .collapsing .collapse-inner .collapse-item { padding: .5rem 1rem; margin: 0 .5rem; display: block; color: #" + oTema.HexaSubMenuLabel + "; text-decoration: none; border-radius: .35rem; white-space: nowrap }";
                // Submenu hover text uses HexaMenuLabelHover, the same colour as main-menu hover,
                // while the background has its own submenu colour.
                _html += ".sidebar .nav-item .collapse .collapse-inner .collapse-item:hover, .sidebar .nav-item .collapsing .collapse-inner .collapse-item:hover { background-color: #" + oTema.HexaSubMenuLabelHover + "; color: #" + oTema.HexaMenuLabelHover + " }";

                _html += ".bg-submenu { background-color: #" + oTema.HexaSubMenu + " !important; }";



                //Personalizado
                //Datos Personales
                _html += ".datos { color:#" + oTema.HexaDatosFont + " }";
                _html += ".cardFoto { border-top: 3px solid #" + oTema.HexaCardFotoBorder + "; }";
                _html += ".card-header { background-color: #" + oTema.HexaCardHeaderBackground + "; border:1px solid #" + oTema.HexaCardHeaderBorder + "; color: #" + oTema.HexaCardHeaderFont + " }";
                _html += ".btn-follow{ background-color: #" + oTema.HexaButtonFollowBackground + "; border-color:#" + oTema.HexaButtonFollowBorder + "; color: #" + oTema.HexaButtonFollowFont + " }";
                //Menu
                _html += ".nav-pills .nav-link.active, .nav-pills .show > .nav-link { background-color: #" + oTema.HexaNavPillsActiveBackground + " }";
                _html += ".nav-pills .nav-link.active:hover, .nav-pills .show > .nav-link { background-color: #" + oTema.HexaNavPillsHoverBackground + "; }";
                _html += ".nav-pills .nav-link { color: #" + oTema.HexaNavPillsFont + " }";
                _html += ".nav-pills .nav-link:hover { color: #" + oTema.HexaNavPillsHoverFont + " }";

                //Dropdow Menu
                _html += ".dropdown-item {  color: #" + oTema.HexaDropdownFont + "; background-color: transparent; border-left: 3px solid #" + oTema.HexaDropdownBackground + " }";
                _html += ".dropdown-item:focus {   color: #" + oTema.HexaDropdownFocusFont + "; background-color: #" + oTema.HexaDropdownFocusBackground + "; border-left: 3px   }";
                _html += ".dropdown-item:hover {   color: #" + oTema.HexaDropdownHoverFont + "; background-color: #" + oTema.HexaDropdownHoverBackground + "; border-left: 3px   }";
                //Busquedas 
                _html += ".content-header{ background-color: #" + oTema.HexaSecondColor + "; border-radius:5px }";
                //Frecuencia
                _html += ".frecuenciaTitle { background-color: #" + oTema.HexaFrecuenciaBannerBackgrount + " }";
                // A fixed white, not a theme column, so every element using the .m-0 class gets
                // white text on every theme.
                _html += ".m-0 { color: #ffffff }";
                _html += ".frecuenciaFont { color: #" + oTema.HexaFrecuenciaBannerFont + " }";
                //Pop-up
                _html += ".btn-primary { color: #" + oTema.HexaPopupButtonFont + "; background-color: #" + oTema.HexaPopupButtonBackground + "; }";
                //General
                _html += ".trfrecuencia { background-color: #" + oTema.HexaPrincipalColor + "; }";
                // With !important, .text-primary follows the club's principal colour wherever that
                // class is used.
                _html += ".text-primary { color: #" + oTema.HexaPrincipalColor + " !important; }";
                _html += "</style>";
            }
            return _html;
        }

        protected void lbtnCerrarSesion_Click(object sender, EventArgs e)
        {
            CerrarSesion();
        }

        /// <summary>
        /// Reads "company" before RemoveAll clears the whole session, then passes it back as the
        /// company query parameter to the login page. Without a company it goes to the bare login
        /// URL. Response.Redirect ends the request, so nothing after the call runs.
        /// </summary>
        private void CerrarSesion()
        {
            string company = context.Session["company"] != null ? context.Session["company"].ToString() : "";
            context.Session.RemoveAll();
            if (company != "")
            {
                this.Response.Redirect("~/Cuenta/iniciar-sesion.aspx?company=" + company);
            }
            else
            {
                this.Response.Redirect("~/Cuenta/iniciar-sesion.aspx");
            }
        }

        /// <summary>
        /// Fills the header: the unread-notice counter and list, the club logo and the user's mail.
        /// It also needs Session["OIDUsuario"], whose ToString throws when that value is absent.
        /// </summary>
        private void fncCargarNombreEmpresa()
        {
            if (context.Session["OIDEmpresa"] != null)
            {
                int _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
                int _OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
                using (var db = new Modelo.MyClubEntities())
                {
                    // A notice is counted when OIDUsuarioDestino equals the club's id and Estado
                    // is false. The counter and the repeater are fed from this one list, so they
                    // always agree.
                    List<Modelo.CatAvisos> oListaAvisos = db.CatAvisos.Where(ss=>ss.OIDUsuarioDestino == _OIDEmpresa && ss.Estado == false).ToList();
                    lblContadorAvisos.Text = oListaAvisos.Count.ToString();
                    repeaterMensajes.DataSource = oListaAvisos;
                    repeaterMensajes.DataBind();    


                    // When no club row matches, imgUsuario keeps whatever URL it already had.
                    Modelo.ClubClubs oEmpresa = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == _OIDEmpresa);
                    //Cargar Imagen y Nombre Usuario
                    if (oEmpresa != null)
                    {
                        if (oEmpresa.LogoTipo != null)
                        {
                            imgUsuario.ImageUrl = herramientas.ByteArrayToUrl(oEmpresa.LogoTipo);
                        }
                        else
                        {
                            imgUsuario.ImageUrl = "~/Content/img/logo-sistema.png";
                        }
                    }

                    //Buscamos el Usuario
                    Modelo.OpeUsuarios oUsuario = db.OpeUsuarios.FirstOrDefault(ss => ss.OIDUsuario == _OIDUsuario);
                    // When no user row matches, the label is left untouched; a null Correo shows a
                    // fixed placeholder text instead.
                    if (oUsuario != null)
                    {
                        if (oUsuario.Correo == null)
                        {
                            lblNombreUsuario.Text = "Correo del Usuario";
                        }
                        else
                        {
                            lblNombreUsuario.Text = oUsuario.Correo.Trim();
                        }
                    }
                }
            }
        }
    }
}
