/*
 * Registers a new company together with its first administrator. Page_Load keeps the company code
 * from the query string, and CargarTema uses it to pick that company's theme, logo, page address
 * and parent id, storing them in the session and returning a style block. On submit, once the
 * terms box is ticked, fncCrearEmpresa checks the passwords and treats the user entry as an e-mail
 * or a phone. It asks fncVerificarCorreoTelefono, through a shared flag, whether that entry is
 * free, then writes the company, its roles, the administrator and two assignment rows before
 * redirecting.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TCITools;
using Sistema_webModelo = Sistema_web.Modelo;
using System.Data;

namespace Sistema_web.Cuenta
{
    public partial class Registro : System.Web.UI.Page
    {
        Herramientas oHerramientas = new Herramientas();
        private int idTema_;
        /// <summary>
        /// Written by fncVerificarCorreoTelefono and read right after by fncCrearEmpresa; it stays
        /// false unless a lookup found no matching user.
        /// </summary>
        private bool DisponibleCorreoTelefono = false;
		private HttpContext context = HttpContext.Current;
		/// <summary>
		/// Filled per request from the company parameter in Page_Load and used by CargarTema to
		/// find the company by CodigoClub.
		/// </summary>
		string compañia = "";

		#region Init
		protected void Page_Load(object sender, EventArgs e)
        {

			if (Request.QueryString["company"] != null)
			{
				compañia = Request.QueryString["company"].ToString();

				// Session["Matriz"] outlives this request, so lbtnLogin_Click can later send the
				// user back to that company's login page.
				context.Session["Matriz"] = compañia;
			}
		}

		// TEMA BASE DEL SISTEMA
		public string CargarTema()
        {
            using (Sistema_webModelo.MyClubEntities Entity = new Sistema_webModelo.MyClubEntities())
            {
                int iTema = 0;
                Sistema_webModelo.ClubClubs hCompañia = Entity.ClubClubs.FirstOrDefault(ss => ss.CodigoClub == compañia);
                if (hCompañia != null)
                {
                    // The company's theme id goes to Session["TemaTemp"], from which
                    // fncCrearEmpresa copies it into the new club.
                    iTema = hCompañia.OIDTema.Value;
                    idTema_ = iTema;
                    context.Session["TemaTemp"] = idTema_;
                    // When the company has no page of its own, a fixed login address is stored
                    // instead; a stored page is trimmed.
                    context.Session["UrlRespuesta"] = hCompañia.Pagina == null ? "https://www.portal-clubes.example/Cuenta/Login.aspx" : hCompañia.Pagina.Trim();
					// MatrizTemp becomes the parent id that fncCrearEmpresa links the new company
					// to; Session.Timeout counts minutes, so 300 keeps the session for five hours.
					context.Session["MatrizTemp"] = hCompañia.OidClub;
					context.Session.Timeout = 300;
					if (hCompañia.LogoTipo != null)
					{
						// The stored logo bytes are turned into an image URL by ByteArrayToUrl;
						// without a logo a default image is shown.
						imgnNegocio.ImageUrl = oHerramientas.ByteArrayToUrl(hCompañia.LogoTipo);
					} 
                    else
                    {
                        imgnNegocio.ImageUrl = "~/Cuenta/Login/images/img-01.png";
                        
                    }
				}
				else
				{
					// For an unknown or missing company code, theme 1 and parent 1 are used, with
					// the default logo.
					iTema = 1;
                    idTema_ = iTema;
                    context.Session["TemaTemp"] = idTema_;
					context.Session["MatrizTemp"] = 1;
					context.Session.Timeout = 300;
					imgnNegocio.ImageUrl = "~/Content/images/logo-mascontrol.png";
				}

                Sistema_webModelo.CatTemas oTema = Entity.CatTemas.FirstOrDefault(ss => ss.OIDTema == iTema);
                if (oTema != null)
                {
                    // Colours are stored as bare hex digits, so each one gets a leading '#'; for
                    // example, a HexaRegistroFont of 1A2B3C yields #titulo{ color:#1A2B3C; }.
                    string sTema = "<style>";
                    sTema += "#borderraibown{ border-image: linear-gradient(100deg, #" + oTema.HexaRegistroHeaderColor1 + ", #" + oTema.HexaRegistroHeaderColor2 + ") 1; }";
                    sTema += "#titulo{ color:#" + oTema.HexaRegistroFont + "; }";
                    sTema += "#btnRegistro{ color: #" + oTema.HexaRegistroButtonFont + "; background-color:#" + oTema.HexaRegistroButtonBackground + "; }";
                    sTema += "</style>";

                    context.Session["Tema"] = oTema;
                    return sTema;
                }
            }

            // An empty string is returned when the theme id has no CatTemas row, and
            // Session["Tema"] is left as it was.
            return "";
        }
        #endregion

        #region Botones
        protected void btnRegistro_Click(object sender, EventArgs e)
        {
            // Without the ticked terms box nothing is saved and only the message label is shown.
            if (checkTerminos.Checked == true)
            {
                fncCrearEmpresa();
            }
            else
            {
                lbl.Visible = true;
                lbl.Text = "Favor de seleccionar aceptar terminos y condiciones";
            }
        }
        #endregion

        // FUNCION PARA CODIGO DE NEGOCIO QUE NO SE REPITA
        private void fncVerificarCodigoEmpresa(string pCodigoNegocio)
        {
            bool bFinalizado;
            int i;

            try
            {
                bFinalizado = false;
                using (Sistema_webModelo.MyClubEntities Entity = new Sistema_webModelo.MyClubEntities())
                {
                    while (bFinalizado == false)
                    {
                        i = Entity.ClubClubs.Where(s => s.CodigoClub == pCodigoNegocio).Count();
                        if (i == 0) bFinalizado = true;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        // FUNCION PARA VERIFICAR CORREO O TELEFONO DISPONIBLE
        private void fncVerificarCorreoTelefono(string pCorreoTelefono, bool pEsTelefono)
        {
            bool bFinalizado = true;

            try
            {
                // The flag is cleared first, so a failed query leaves the entry reported as
                // unavailable.
                DisponibleCorreoTelefono = false;
                using (Sistema_webModelo.MyClubEntities Entity = new Sistema_webModelo.MyClubEntities())
                {
                    if (pEsTelefono == false)
                    {
                        int iCorreo = Entity.OpeUsuarios.Where(s => s.Correo == pCorreoTelefono).Count();
                        if (iCorreo == 0) DisponibleCorreoTelefono = true;
                    }
                    else
                    {
                        // bFinalizado is true, so any phone entry that reaches this point is
                        // looked up in Telefono.
                        if (pEsTelefono == bFinalizado)
                        {
                            int iMovil = Entity.OpeUsuarios.Where(s => s.Telefono == pCorreoTelefono).Count();
                            if (iMovil == 0) DisponibleCorreoTelefono = true;
                        }
                        else DisponibleCorreoTelefono = false;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        private void fncCrearEmpresa()
        {
            bool esteEsUnTelefono = false;
            // Convert.ToInt32 turns a missing MatrizTemp into 0 rather than throwing.
            int OIDEmpresa_Nodriza = Convert.ToInt32(context.Session["MatrizTemp"]);
            int OIDMatrizVirtual = 0;
            // A fresh GUID in "N" form (32 hex digits, no dashes) tags the new club, so it can be
            // read back after saving to get its generated OidClub.
            string _Guid = Guid.NewGuid().ToString("N");
            DateTime fechaIngreso = DateTime.Now;

            // Revisar que la contraseña sea igual
            if (txtPassword.Text.Trim() == txtPasswordConfirm.Text.Trim())
            {
                // Any entry not in e-mail format is treated as a phone number, both for the
                // availability check and for the field it is saved in.
                if (oHerramientas.VerifyFormatEmail(txtUsuario.Text.Trim()) == false)
                {
                    esteEsUnTelefono = true;
                }

                // Ahora si depende que el correo o teléfono se encuentre disponible
                fncVerificarCorreoTelefono(txtUsuario.Text.Trim(), esteEsUnTelefono);

                if (DisponibleCorreoTelefono == true)
                {
                    using (Sistema_webModelo.MyClubEntities Entity = new Sistema_webModelo.MyClubEntities())
                    {
                        // Discounts and validity days are copied from the chosen membership type
                        // into the club when it is created.
                        int _OIDTipoMembresia = Convert.ToInt32(ddlTipoMembrecia.SelectedItem.Value.ToString());
                        Sistema_webModelo.OpeMembresias TipoMembresia = Entity.OpeMembresias.FirstOrDefault(ss => ss.Oid == _OIDTipoMembresia);

                        // Variables Locales
                        int DescuentoAlumnoPorcentaje = Convert.ToInt32(TipoMembresia.DescuentoAlumnoPorcentaje.Value);
                        int DescuentoCuotaPorcentaje = Convert.ToInt32(TipoMembresia.DescuentoCuotaPorcentaje.Value);
                        int DiasVigencia = TipoMembresia.VigenciaDias.Value;

                        // 1) Primero crearemos la empresa 
						Sistema_webModelo.ClubClubs nuevoClub = new Sistema_webModelo.ClubClubs();
						nuevoClub.Nombre = txtNombreEmpresa.Text.Trim();
						nuevoClub.FechaIngreso = fechaIngreso;
						nuevoClub.TipoMembresia = _OIDTipoMembresia;
						nuevoClub.CP = Convert.ToInt32(txtCodigoPostal.Text);
						nuevoClub.Guid = _Guid;
                        nuevoClub.DescuentoAlumnoPorcentaje = DescuentoAlumnoPorcentaje;
                        nuevoClub.DescuentoCuotaPorcentaje = DescuentoCuotaPorcentaje;
                        // All three validity dates are counted from now; with VigenciaDias 30, the
                        // membership and both discounts expire 30 days later at the same time of
                        // day.
                        nuevoClub.VigenciaMembresia = DateTime.Now.AddDays(DiasVigencia);
                        nuevoClub.VigenciaDescuentoAlumno = DateTime.Now.AddDays(DiasVigencia);
                        nuevoClub.VigenciaDescuentoCuota = DateTime.Now.AddDays(DiasVigencia);
						nuevoClub.Baja = false;
						// The theme comes from Session["TemaTemp"], which CargarTema sets; if it
						// is absent, ToString throws before anything is saved.
						nuevoClub.OIDTema = Convert.ToInt32(Session["TemaTemp"].ToString());
						nuevoClub.EsMatriz = false;	// si quieres que su plan sea matriz por default que diga que si
						                            
                        if (oHerramientas.VerifyFormatEmail(txtUsuario.Text.Trim()) == true)
                        {
                            nuevoClub.CorreoElectronico = txtUsuario.Text.Trim();
                        }
                        else
                        {
                            nuevoClub.TelMovil = txtUsuario.Text.Trim();
                        }

                        Entity.ClubClubs.Add(nuevoClub);
                        // Saving here makes the database assign OidClub, which the role procedure
                        // and the user below need.
                        Entity.SaveChanges();

                        // 2) Crear rol básico predefinido:
                        Sistema_webModelo.ClubClubs oEmpresa = Entity.ClubClubs.FirstOrDefault(ss => ss.Guid.Trim() == _Guid.Trim());

                        // The stored procedure is given the new company id, and the first
                        // OpeUsuariosRoles row found for that company then supplies the
                        // administrator's role.
                        Entity.spCrearPermisosGenUsuariosRoles(oEmpresa.OidClub);

                        int OIDRolUsuario = Entity.OpeUsuariosRoles.FirstOrDefault(ss => ss.OIDEmpresa == oEmpresa.OidClub).idRol;


                        if (oEmpresa != null)
                        {
                            OIDMatrizVirtual = oEmpresa.OidClub;
                            // 3) Crear primer usuario Administrador
                            Sistema_webModelo.OpeUsuarios nuevoUsuario = new Sistema_webModelo.OpeUsuarios();
                            nuevoUsuario.OIDEmpresa = oEmpresa.OidClub;
                            nuevoUsuario.OIDRol = OIDRolUsuario;
                            nuevoUsuario.Password = oHerramientas.EncryptBase64(txtPassword.Text.Trim());
                            nuevoUsuario.FechaAlta = fechaIngreso;
                            nuevoUsuario.FechaRenovacon = oHerramientas.DateIncrement(fechaIngreso, 1, 0, 0, 0, 0, 0); //suma un año

                            nuevoUsuario.Activo = true;

                            if (oHerramientas.VerifyFormatEmail(txtUsuario.Text.Trim()) == true)
                            {
                                nuevoUsuario.Correo = txtUsuario.Text.Trim();
                            }
                            else
                            {
                                nuevoUsuario.Telefono = txtUsuario.Text.Trim();
                            }

                            Entity.OpeUsuarios.Add(nuevoUsuario);
                            Entity.SaveChanges();
                        }

                        Sistema_webModelo.OpeEmpresasAsignadas crearEmpresa = new Sistema_webModelo.OpeEmpresasAsignadas();
                        crearEmpresa.FechaCreacion = DateTime.Now;
                        // This row lists the new company as assigned to itself, so a query on
                        // OIDEmpresaNodriza equal to its own id finds it, as the Empresas page
                        // queries with the signed-in organisation.
                        crearEmpresa.OIDEmpresaAsignada = OIDMatrizVirtual;
                        crearEmpresa.OIDEmpresaNodriza = OIDMatrizVirtual;
                        Entity.OpeEmpresasAsignadas.Add(crearEmpresa);
                        Entity.SaveChanges();

                        Sistema_webModelo.OpeEmpresasAsignadas crearEmpresaMatriz = new Sistema_webModelo.OpeEmpresasAsignadas();
                        crearEmpresaMatriz.FechaCreacion = DateTime.Now;
                        crearEmpresaMatriz.OIDEmpresaAsignada = OIDMatrizVirtual;
                        // The second row ties the new company to the parent from MatrizTemp,
                        // making it one of that organisation's companies.
                        crearEmpresaMatriz.OIDEmpresaNodriza = OIDEmpresa_Nodriza;
                        Entity.OpeEmpresasAsignadas.Add(crearEmpresaMatriz);
                        Entity.SaveChanges();
                    }
                    // Reached only when the e-mail or phone was free; the redirect ends the
                    // request after all rows are saved.
                    Response.Redirect("Agradecimiento.aspx");
                }
                else
                {
                    if (esteEsUnTelefono == false)
                    {
                        lblError.Text = "El correo ingresado, no se encuentra disponible.";
                    }
                    else
                    {
                        lblError.Text = "El télefono ingresado, no se encuentra disponible.";
                    }
                    lblError.Visible = true;
                }

            }
            else
            {
                lblError.Text = "Las contraseñas no coinciden";
                lblError.Visible = true;
            }
        }

        protected void lbtnLogin_Click(object sender, EventArgs e)
        {
            if (context.Session["Matriz"] != null)
            {
                // With a company code kept from Page_Load, the user returns to that company's
                // login page; otherwise the user goes to the student login.
                Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx?company=" + context.Session["Matriz"].ToString());
            }
            else
            {
                Response.Redirect("~/Cuenta/Iniciar-Sesion-Alumnos.aspx");
            }
        }

        protected void ddlTipoMembrecia_ItemTextCellPrepared(object sender, DevExpress.Web.ListBoxItemTextCellPreparedEventArgs e)
        {
            if (e.Item != null)
            {
                string itemText = e.Item.ToString();
                // Each combo item shows its own text as a tooltip.
                e.TextCell.ToolTip = itemText;
            }
        }
    }
}
