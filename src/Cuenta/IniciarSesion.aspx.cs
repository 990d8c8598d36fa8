/*
 * Signs an OpeUsuarios account in by e-mail or phone plus password, fills the session and
 * redirects to a dashboard chosen by role flags. It also themes the form after the club named by
 * the company query value. Page_Load sends an already signed-in session to Default.aspx and, on
 * first load only, saves the company in the session and pre-fills the user name from its cookie.
 * The button runs BuscarResultadoBusqueda, which either routes an existing session by its stored
 * role or authenticates the account. It then resolves or creates the role, writes the session ids
 * and date range, and runs both company checks before redirecting.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sistema_web.Modelo;
using TCITools;


namespace Sistema_web.Cuenta
{
    public partial class IniciarSesion : System.Web.UI.Page
    {
        Herramientas herramientas = new Herramientas();
        HttpContext context = HttpContext.Current;

        // The company of the address themes the page on every request, postbacks included.
        string compañia = HttpContext.Current.Request.QueryString["company"] ?? "";

        protected void Page_Load(object sender, EventArgs e)
        {

            // Both OIDEmpresa and OIDUsuario must be present; BuscarResultadoBusqueda sets them
            // together on a successful sign-in.
            if (context.Session["OIDEmpresa"] != null && context.Session["OIDUsuario"] != null)
            {
                Response.Redirect("~/Default.aspx");
            }

            if (!IsPostBack)
            {
                if (Request.QueryString["company"] != null)
                {
                    // The company is read again on first load so the value also lands in
                    // Session["company"]; postbacks rely on the field initializer instead.
                    compañia = Request.QueryString["company"].ToString();
                    context.Session["company"] = compañia;
                }
                CargarDatosIngreso();
            }
        }

        

        protected void btnIniciarSesion_Click(object sender, EventArgs e)
        {
          
            BuscarResultadoBusqueda();
        }

        private void BuscarResultadoBusqueda()
        {
            // A session that is already signed in is not authenticated again: the stored OIDRol
            // picks the dashboard. Without a matching role nothing happens and the page renders
            // again.
            if (context.Session["OIDEmpresa"] != null && context.Session["OIDUsuario"] != null)
            {

                using (MyClubEntities db = new MyClubEntities())
                {
                    int _OIDRol = Convert.ToInt32(context.Session["OIDRol"]);

                    OpeUsuariosRoles rol = db.OpeUsuariosRoles.FirstOrDefault(ss => ss.idRol == _OIDRol);
                    if (rol != null)
                    {
                        // Response.Redirect ends the request, so the order matters: the
                        // full-dashboard flag wins over the student flag, and the combined check
                        // routes the same way as the full flag alone. With neither flag set, no
                        // redirect occurs.
                        if (rol.VerDashboardEstudiante.Value && rol.VerDashboardCompleto.Value)
                        {
                            Response.Redirect("~/Informacion/Dashboard.aspx");
                        }
                        else
                        {
                            if (rol.VerDashboardCompleto.Value)
                            {
                                Response.Redirect("~/Informacion/Dashboard.aspx");
                            }
                            if (rol.VerDashboardEstudiante.Value)
                            {
                                Response.Redirect("~/Informacion/Alumnos/Dashboard.aspx");
                            }
                        }

                    }
                }

            }
            else
            {

                using (MyClubEntities db = new MyClubEntities())
                {
                    bool verEstudiante = false;
                    bool verEstudianteCompleto = false;

                    // The typed password is encoded with StringToBase64 and compared with the
                    // stored Password after trimming. The user field may hold either the e-mail or
                    // the phone.
                    string _Password = herramientas.StringToBase64(txtPassword.Text.Trim());
                    OpeUsuarios oGenUsuarios = db.OpeUsuarios.FirstOrDefault(ss => ss.Activo == true
                                                                                                    && ss.Password.Trim() == _Password
                                                                                                    && (ss.Correo.Trim() == txtUsuario.Text.Trim() || ss.Telefono.Trim() == txtUsuario.Text.Trim())
                                                                                                );

                    if (oGenUsuarios != null)
                    {
                        OpeUsuariosRoles rol = db.OpeUsuariosRoles.FirstOrDefault(ss => ss.OIDEmpresa == oGenUsuarios.OIDEmpresa && ss.idRol == oGenUsuarios.OIDRol);
                        if (rol != null)
                        {
                            // A role described as "Estudiante" is sent to the student sign-in page
                            // before any session value is written.
                            if (rol.Descripcion.Trim() == "Estudiante")
                            {
                                Response.Redirect("~/Cuenta/Iniciar-Sesion-Alumnos.aspx");
                            }
                            else {
                                context.Session["RolUsuario"] = rol;
                                verEstudiante = rol.VerDashboardEstudiante.Value;
                                verEstudianteCompleto = rol.VerDashboardCompleto.Value;
                            }
                        }
                        else
                        {
                            // When no role matches the user's company and role id, the stored
                            // procedure runs for the company and then the first role of that
                            // company is used, whatever its id. If there is still none, both
                            // dashboard flags stay false.
                            db.spCrearPermisosGenUsuariosRoles(oGenUsuarios.OIDEmpresa);
                            OpeUsuariosRoles rolP = db.OpeUsuariosRoles.FirstOrDefault(ss => ss.OIDEmpresa == oGenUsuarios.OIDEmpresa);
                            if (rolP != null) { 
                                context.Session["RolUsuario"] = rolP;
                                verEstudiante = rolP.VerDashboardEstudiante.Value;
                                verEstudianteCompleto = rolP.VerDashboardCompleto.Value;
                            }
                        }

                        ClubClubs oEmpresa = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == oGenUsuarios.OIDEmpresa);
                        // OIDMatriz is the parent company id: the company itself when EsMatriz is
                        // set, else the assignment row pointing at a different parent, or 0 when
                        // none exists.
                        if (oEmpresa.EsMatriz.Value)
                        {
                            context.Session["OIDMatriz"] = oEmpresa.OidClub;
                            context.Session["EsMatriz"] = true;
                        }
                        else
                        {
                            OpeEmpresasAsignadas o = db.OpeEmpresasAsignadas.FirstOrDefault(ss => ss.OIDEmpresaAsignada == oEmpresa.OidClub && ss.OIDEmpresaNodriza != oEmpresa.OidClub);
                            context.Session["OIDMatriz"] = o != null ? o.OIDEmpresaNodriza : 0;
                            context.Session["EsMatriz"] = false;
                        }

                        context.Session["UsuarioLogeado"] = oGenUsuarios;
                        context.Session["OIDEmpresa"] = oGenUsuarios.OIDEmpresa;
                        // OIDEmpresaLogeada holds the same id as OIDEmpresa; the two company
                        // checks below read this key.
                        context.Session["OIDEmpresaLogeada"] = oGenUsuarios.OIDEmpresa;
                        context.Session["OIDUsuario"] = oGenUsuarios.OIDUsuario;
                        context.Session["OIDRol"] = oGenUsuarios.OIDRol;
                        context.Session["OIDTema"] = oEmpresa.OIDTema;
                        // The default statistics range runs from the first day of the current
                        // month to now. A sign-in on the 17th spans from the 1st at midnight to
                        // that moment.
                        DateTime FechaDesdeCorta = new DateTime(DateTime.Now.Year,DateTime.Now.Month,1);
                        context.Session["FechaDesdeEstC"] = FechaDesdeCorta;
                        context.Session["FechaHastaEstC"] = DateTime.Now;
                        context.Session.Timeout = 1440;


                        // Both checks run before the dashboard redirect. The image check can
                        // itself redirect to Perfil-Usuario.aspx, which ends the request, so no
                        // dashboard is reached.
                        fncVerificarCodigoEmpresa();
                        fncVerificarImagenEmpresa();

                        // This routing matches the signed-in branch above; a role with neither
                        // flag gets no redirect and the form is shown again.
                        if (verEstudiante && verEstudianteCompleto)
                        {
                            Response.Redirect("~/Informacion/Dashboard.aspx");
                        }
                        else
                        {
                            if (verEstudianteCompleto)
                            {
                                Response.Redirect("~/Informacion/Dashboard.aspx");
                            }
                            if (verEstudiante)
                            {
                                Response.Redirect("~/Informacion/Alumnos/Dashboard.aspx");
                            }
                        }
                    }
                    else
                    {
                        // One message covers both an unknown user and a wrong password.
                        lblError.Visible = true;
                        lblError.Text = "Usuario y/o Contraseña incorrectos";
                    }


                }
            }
           
        }

        /// <summary>
        /// Counts the rows for the signed-in company that have a logo. A count of 0, from no
        /// company row or a null LogoTipo, sends the user to the profile page. bExiste starts at 1,
        /// so an exception in the lookup leaves it at 1 and skips the redirect.
        /// </summary>
        private void fncVerificarImagenEmpresa()
        {
            int bExiste = 1;
            try
            {
                int OIDEmpresa = 0;
                OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresaLogeada"].ToString());

                using (MyClubEntities db = new MyClubEntities())
                {
                    bExiste = db.ClubClubs.Where(s => s.OidClub == OIDEmpresa && s.LogoTipo != null).Count();
                }
            }
            catch (Exception)
            {


            }
            // Outside the try: under Mono a redirect caught by catch (Exception) may not end the page.
            if (bExiste == 0)
            {
                Response.Redirect("~/Cuenta/Perfil-Usuario.aspx");
            }
        }

        /// <summary>
        /// Loads the signed-in company by OIDEmpresaLogeada and copies its EsMatriz value into the
        /// session, replacing the value BuscarResultadoBusqueda set earlier. Any exception,
        /// including one from a missing session value, is swallowed and sign-in carries on.
        /// </summary>
        private void fncVerificarCodigoEmpresa()
        {
            try
            {
                int OIDEmpresa = 0;


                OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresaLogeada"].ToString());
                using (MyClubEntities db = new MyClubEntities())
                {
                    ClubClubs oCodEmpresa = db.ClubClubs.FirstOrDefault(s => s.OidClub == OIDEmpresa);
                    context.Session["EsMatriz"] = oCodEmpresa.EsMatriz;
                    if (oCodEmpresa == null)
                    {
                        Response.Redirect("~/Cuenta/Perfil-Usuario.aspx");
                    }
                }
            }
            catch (Exception)
            {

            }

        }
        
        /// <summary>
        /// Finds the club whose CodigoClub equals compañia, sets imgnNegocio to its logo or a stock
        /// image, and returns a &lt;style&gt; block from its theme. An unknown or empty company
        /// falls back to theme 1 and a different default logo, and a missing theme row yields an
        /// empty string.
        /// </summary>
        public string CargarTema()
        {
            string styleTemaCliente = "";

            using (MyClubEntities db = new MyClubEntities()) {
                int iTema = 0;

                ClubClubs oDatosClub = db.ClubClubs.FirstOrDefault(ss => ss.CodigoClub == compañia);
                   
                if (oDatosClub != null)
                {
                    iTema = oDatosClub.OIDTema.Value;                    
                    if (oDatosClub.LogoTipo != null)
                    { imgnNegocio.ImageUrl = herramientas.ByteArrayToUrl(oDatosClub.LogoTipo); }
                    else
                    { imgnNegocio.ImageUrl = "~/Cuenta/Login/images/img-01.png"; }
                }
                else
                {
                    iTema = 1;                    
                    imgnNegocio.ImageUrl = "~/Content/images/logo-aldario.png";
                }

                CatTemas oTema = db.CatTemas.FirstOrDefault(ss => ss.OIDTema == iTema);

                if (oTema != null)
                {
                    styleTemaCliente += "<style>";
                    // Theme colours are stored without '#': a HexaPrincipalColor of 336699 becomes
                    // color:#336699 in links, headings, buttons and the card border.
                    styleTemaCliente += "a{ color:#" + oTema.HexaPrincipalColor + "; }";
                    styleTemaCliente += "a:hover{ color:white }";
                    styleTemaCliente += "h2{ color:#" + oTema.HexaPrincipalColor + "; font-weight:700 } ";
                    styleTemaCliente += "#borderraibown{ border-image: linear-gradient(100deg, #" + oTema.HexaRegistroHeaderColor1 + ", #" + oTema.HexaRegistroHeaderColor2 + ") 1; }";
                    styleTemaCliente += "#titulo{ color:#" + oTema.HexaRegistroFont + "; }";
                    styleTemaCliente += "#btnIniciarSesion{ color: #" + oTema.HexaRegistroButtonFont + "; background-color:#" + oTema.HexaRegistroButtonBackground + "; }";
                    styleTemaCliente += ".btn-primary { color: #fff; background-color: #" + oTema.HexaPrincipalColor + "; border-color: #" + oTema.HexaPrincipalColor + "; width:60% }";
                    styleTemaCliente += ".btn-primary:hover { color: #" + oTema.HexaPrincipalColor + "; background-color: #fff; border-color: #" + oTema.HexaPrincipalColor + "; }";
                    styleTemaCliente += ".card-body{ color:#" + oTema.HexaPrincipalColor + "; border-radius:10px; border-top:10px solid #" + oTema.HexaPrincipalColor + " }";
                    styleTemaCliente += "</style>";
                }
            }                
             return styleTemaCliente;
        }

        /// <summary>
        /// Called only on the first GET, from Page_Load, so postbacks keep what the user typed.
        /// </summary>
        private void CargarDatosIngreso()
        {
            // Only the user name is remembered; a password cookie left on the client is removed.
            if (Request.Cookies["UserName"] != null)
            {
                txtUsuario.Text = Request.Cookies["UserName"].Value;
                txtPassword.Text = "";
            }else{
                txtUsuario.Text = "";
                txtPassword.Text = "";
            }
            if (Request.Cookies["Password"] != null)
            {
                Response.Cookies["Password"].Expires = DateTime.Now.AddDays(-1);
            }
        }
    }
}
