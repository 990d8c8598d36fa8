/*
 * Serves the signed-in user's account page, where they edit their own details, their club's data,
 * their password and the club's two theme colours. Page_Load sends anyone without both session ids
 * back to the start page. On the first GET it fills the controls from the database using the ids
 * kept in Session. Each button handler then opens its own MyClubEntities context, reads the
 * current row again by those ids, copies the typed values onto it and calls SaveChanges. Changing
 * the state combo reloads the municipality list for that state, and saving the club relies on that
 * list for the chosen municipality.
 */
using DevExpress.Web;
using Sistema_web.Modelo;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Sistema_web.Cuenta
{
    public partial class Perfil_Usuario : System.Web.UI.Page
    {
        /// <summary>
        /// Captured when the page instance is created, which happens inside the request, so every
        /// handler reads the same request's Session through it.
        /// </summary>
        private HttpContext context = HttpContext.Current;

        private bool DisponibleCodigoEmpresa = false;
        /// <summary>
        /// Holds the state id for the current request only, because each postback gets a new page
        /// instance starting at 0. cmbEstado_TextChanged sets it. fncCargarDatosEmpresa uses its
        /// own local of the same name instead.
        /// </summary>
        private int idEntidadFederativa = 0;
        /// <summary>
        /// One helper instance shared by the logo display in fncCargarDatosEmpresa and the password
        /// update in btnResetearPassword_Click.
        /// </summary>
        EVDARIATools.Herramientas oHerr = new EVDARIATools.Herramientas();

        /// <summary>
        /// Set again on every request from Session["UsuarioLogeado"]. btnGuardar_Click takes its
        /// OIDUsuario and OIDEmpresa from it to find the rows to update.
        /// </summary>
        Modelo.OpeUsuarios oUsuario;
        private System.IO.FileInfo fileInfo;
        private static string fileName;

        /// <summary>
        /// Runs on every request, including postbacks, so the session check and oUsuario are always
        /// in place before any button handler runs. Controls are filled only on the first GET, so
        /// values typed before a postback are not overwritten.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both ids are needed by the loaders and handlers below. Response.Redirect with a
            // single argument ends the request here, so nothing after this runs for a user without
            // a session.
            if (context.Session["OIDEmpresa"] == null || context.Session["OIDUsuario"] == null)
            {
                Response.Redirect("~/Default.aspx");
            }
            // The as cast yields null when the session entry is missing or holds another type. In
            // that case btnGuardar_Click cannot reach OIDUsuario.
            oUsuario = context.Session["UsuarioLogeado"] as Modelo.OpeUsuarios;
            if (!IsPostBack)
            {

                // Starts the hidden field's value at 0 on the first load only.
                hiddenComprobantePago["hiddenComprobantePago"] = 0;

                // fncCargarDatosEmpresa also fills the user's text boxes, and
                // fncCargarDatosUsuario then writes the same values again. The user fields
                // therefore end up with what the second call reads.
                fncCargarDatosEmpresa();
                fncCargarDatosUsuario();
                fncCargarTema();
            }
        }
        /// <summary>
        /// Shows the current theme's two main colours in the colour editors. It uses the theme id
        /// kept in Session, not the club's stored theme id.
        /// </summary>
        private void fncCargarTema()
        {
            using (MyClubEntities db = new MyClubEntities())
            {
                // Session["OIDTema"] must be set, or ToString throws here. When no theme row has
                // that id, the colour editors keep their markup defaults.
                int OIDTema = Convert.ToInt32(context.Session["OIDTema"].ToString());
                var oTema = db.CatTemas.FirstOrDefault(ss => ss.OIDTema == OIDTema);
                if (oTema != null)
                {
                    // The colours are stored without a leading '#', as btnConfigurarTema_Click
                    // strips it, so it is added back for the editor. For example, a stored 1A2B3C
                    // shows as #1A2B3C.
                    txtColorPrincipal.Text = "#" + oTema.HexaPrincipalColor;
                    txtColorSecundario.Text = "#" + oTema.HexaSecondColor;
                }
            }
        }
        /// <summary>
        /// Reads the signed-in user's row by the session id and copies the name, surnames, e-mail
        /// and phone into the user form. When the row is missing, the fields are left as they are.
        /// </summary>
        private void fncCargarDatosUsuario()
        {
            if (context.Session["OIDUsuario"] != null)
            {
                int OIDUsuario = 0;
                OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());

                using (MyClubEntities db = new MyClubEntities())
                {
                    var oUsuario = db.OpeUsuarios.FirstOrDefault(ss => ss.OIDUsuario == OIDUsuario);
                    if (oUsuario != null)
                    {

                        // A null column shows as an empty box. Other values are trimmed, because
                        // fixed-width columns can pad them with spaces.
                        txtNombre.Text = oUsuario.Nombre == null ? "" : oUsuario.Nombre.Trim();
                        txtAPaterno.Text = oUsuario.ApePaterno == null ? "" : oUsuario.ApePaterno.Trim();
                        txtAMaterno.Text = oUsuario.ApeMaterno == null ? "" : oUsuario.ApeMaterno.Trim();
                        txtCorreoUsuario.Text = oUsuario.Correo == null ? "" : oUsuario.Correo.Trim();
                        txtTelefonoUsuario.Text = oUsuario.Telefono == null ? "" : oUsuario.Telefono.Trim();
                    }
                }
            }
        }
        /// <summary>
        /// Fills the club form, the sidebar labels and the state and municipality combos from the
        /// club row whose id is in Session["OIDEmpresa"]. Then it fills the user's fields from
        /// OpeUsuarios.
        /// </summary>
        private void fncCargarDatosEmpresa()
        {
            if (context.Session["OIDEmpresa"] != null)
            {
                int OIDEmpresa = 0;
                OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

                using (MyClubEntities db = new MyClubEntities())
                {
                    // SingleOrDefault throws if two clubs share the id. The lines below read the
                    // result without a null check, so the club row must exist.
                    var getDatosEmpresa = db.ClubClubs.SingleOrDefault(ss => ss.OidClub == OIDEmpresa);
                    ////Cargamos la información del CLUB

                    imgPerfil.ImageUrl = getDatosEmpresa.LogoTipo == null ? "~/Content/img/DEFAULT.jpeg" : oHerr.ByteArrayToUrl(getDatosEmpresa.LogoTipo);
                    // Both images show the same logo. Without stored logo bytes, both fall back to
                    // the default picture.
                    imgProducto.ImageUrl = getDatosEmpresa.LogoTipo == null ? "~/Content/img/DEFAULT.jpeg" : oHerr.ByteArrayToUrl(getDatosEmpresa.LogoTipo);
                    txtNombreEmpresa.Text = getDatosEmpresa.Nombre.Trim();

                    // The discipline combo is set only when the club has one. The value and the
                    // text are both set, so the combo shows the name even before its data source
                    // is bound.
                    if (getDatosEmpresa.OidDisciplina != null)
                    {
                        var DatosDisciplina = db.CatDisciplinas.FirstOrDefault(ss => ss.OIDDiciplinas == getDatosEmpresa.OidDisciplina);
                        ddlDisciplina.Value = getDatosEmpresa.OidDisciplina.Value;
                        ddlDisciplina.Text = DatosDisciplina.Nombre.Trim();
                    }

                    // A postal code of 0 means none. The form shows an empty box, while the
                    // sidebar label at the next use shows the literal "@CP".
                    txtCodigoPostal.Text = getDatosEmpresa.CP == 0 ? "" : getDatosEmpresa.CP.ToString();
                    txtCorreo.Text = getDatosEmpresa.CorreoElectronico == null ? "" : getDatosEmpresa.CorreoElectronico.Trim();
                    txtTelefono.Text = getDatosEmpresa.TelMovil == null ? "" : getDatosEmpresa.TelMovil.Trim();
                    txtTelefonoFijo.Text = getDatosEmpresa.TelFijo == null ? "" : getDatosEmpresa.TelFijo.Trim();

                    ////CARGAMOS LA INFORMACION DEL SIDE BAR
                    lblUsuario.Text = getDatosEmpresa.Nombre.Trim();
                    lblTelefono.Text = getDatosEmpresa.TelMovil == null ? "" : getDatosEmpresa.TelMovil.Trim();
                    lblCorreo.Text = getDatosEmpresa.CorreoElectronico == null ? "" : getDatosEmpresa.CorreoElectronico.Trim();
                    txtCodigoClub.Text = getDatosEmpresa.CodigoClub == null ? "" : getDatosEmpresa.CodigoClub.Trim();
                    lblCodigoPostal.Text = getDatosEmpresa.CP == 0 ? "@CP" : getDatosEmpresa.CP.ToString();
                    // These locals hide the field of the same name, so loading the club never
                    // changes the value cmbEstado_TextChanged relies on.
                    int idEntidadFederativa = 0;
                    int idClaveEntidadFederativa = 0;
                    int idMunicipio = 0;
                    //*******Cargamos la entidad federativa
                    if (getDatosEmpresa.OIDEntidadFederativa != null)
                    {
                        // The state is looked up by its id, but its ClaveEntidad is what links it
                        // to the municipality catalogue.
                        idEntidadFederativa = Convert.ToInt32(getDatosEmpresa.OIDEntidadFederativa);
                        var entidadFederativa = db.CatEntidadFederativa.FirstOrDefault(s => s.IdEntidadFederativa == idEntidadFederativa);

                        cmbEstado.Value = entidadFederativa.IdEntidadFederativa;
                        cmbEstado.Text = entidadFederativa.Descripcion;
                        lblEstado.Text = entidadFederativa.Descripcion;
                        idClaveEntidadFederativa = Convert.ToInt32(entidadFederativa.ClaveEntidad);
                        if (getDatosEmpresa.OIDMunicipio != null)
                        {
                            idMunicipio = Convert.ToInt32(getDatosEmpresa.OIDMunicipio);

                            // The municipalities are filtered by the state's ClaveEntidad, not by
                            // its id. For example, a state with id 5 and ClaveEntidad 9 lists the
                            // rows whose ClaveEntidad is 9. This list is filled only when the club
                            // has both a state and a municipality.
                            cmbMunicipios.DataSource = db.CatMunicipios.Where(ss => ss.ClaveEntidad == idClaveEntidadFederativa).ToList();
                            cmbMunicipios.DataBind();
                            cmbMunicipios.ValueField = ("idMunicipio");
                            cmbMunicipios.TextField = ("Municipio");

                            // The club's municipality is found by its own id and selected in the
                            // combo. The trimmed name goes to the sidebar label.
                            var municipio = db.CatMunicipios.Where(s => s.idMunicipio == idMunicipio).FirstOrDefault();
                            var munincipioDescripcion = municipio.Municipio.Trim();
                            lblMunicipio.Text = munincipioDescripcion;
                            cmbMunicipios.Value = municipio.idMunicipio;
                            cmbMunicipios.Text = municipio.Municipio;
                        }
                    }
                    //*******Cargamos la entidad federativa
                    ////Cargamos la información del USUARIO
                    int OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
                    // The user row must exist, because its fields are read without a null check.
                    var DatosUsuario = db.OpeUsuarios.FirstOrDefault(ss => ss.OIDUsuario == OIDUsuario);
                    txtNombre.Text = DatosUsuario.Nombre == null ? "" : DatosUsuario.Nombre.Trim();
                    txtAPaterno.Text = DatosUsuario.ApePaterno == null ? "" : DatosUsuario.ApePaterno.Trim();
                    txtAMaterno.Text = DatosUsuario.ApeMaterno != null ? DatosUsuario.ApeMaterno.Trim() : "";
                    txtCorreoUsuario.Text = DatosUsuario.Correo == null ? "" : DatosUsuario.Correo.Trim();
                    txtTelefonoUsuario.Text = DatosUsuario.Telefono != null ? DatosUsuario.Telefono.Trim() : "";
                }
            }
        }
        /// <summary>
        /// Saves the user's e-mail and phone and then the club form, using two SaveChanges calls on
        /// one context. On success it reloads the page.
        /// </summary>
        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            using (MyClubEntities db = new MyClubEntities())
            {
                try
                {
                    //ACTUALIZAMOS LOS DATOS DEL USUARIO
                    // with the user's own e-mail and phone; the club's are the club's.
                    var oUsuario = db.OpeUsuarios.FirstOrDefault(ss => ss.OIDUsuario == this.oUsuario.OIDUsuario);
                    // An empty box stores an empty string, not null.
                    oUsuario.Correo = txtCorreoUsuario.Text.Trim() == "" ? "" : txtCorreoUsuario.Text.Trim();
                    oUsuario.Telefono = txtTelefonoUsuario.Text.Trim() == "" ? "" : txtTelefonoUsuario.Text.Trim();
                    // This commits the user's changes before the club is touched. If the club save
                    // then fails validation, these changes stay saved.
                    db.SaveChanges();
                    //ACTUALIZAMOS LOS DATOS DEL CLUB
                    var oEmpresa = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == this.oUsuario.OIDEmpresa);

                    // An empty postal code keeps the value already stored.
                    if (txtCodigoPostal.Text.Trim() != "")
                    {
                        // Only validation errors are caught below, so text that is not a whole
                        // number makes Convert.ToInt32 throw out of this handler.
                        oEmpresa.CP = Convert.ToInt32(txtCodigoPostal.Text);
                    }
                    oEmpresa.CorreoElectronico = txtCorreo.Text.Trim() == "" ? "" : txtCorreo.Text.Trim();
                    oEmpresa.Nombre = txtNombreEmpresa.Text.Trim();
                    // With nothing selected, the stored discipline is kept.
                    if (ddlDisciplina.SelectedItem != null)
                    {
                        oEmpresa.OidDisciplina = Convert.ToInt32(ddlDisciplina.SelectedItem.Value);
                    }
                    // An empty club code is stored as null, while the empty e-mail and phones
                    // below are stored as empty strings.
                    oEmpresa.CodigoClub = txtCodigoClub.Text.Trim() == "" ? null : txtCodigoClub.Text.Trim();
                    oEmpresa.TelMovil = txtTelefono.Text.Trim() == "" ? "" : txtTelefono.Text.Trim();
                    oEmpresa.TelFijo = txtTelefonoFijo.Text.Trim() == "" ? "" : txtTelefonoFijo.Text.Trim();

                    // The state is matched by its trimmed description against the combo's text,
                    // not by the combo's value.
                    var entidadFederativa = db.CatEntidadFederativa.FirstOrDefault(ss => ss.Descripcion.Trim() == cmbEstado.Text.Trim());
                    // With no state chosen, the club keeps the one it has.
                    if (entidadFederativa != null)
                    {
                        oEmpresa.OIDEntidadFederativa = entidadFederativa.IdEntidadFederativa;
                    }
                    // Convert.ToInt32 turns a null value into 0. With no municipality selected,
                    // the club's municipality is therefore set to 0, whatever it was before.
                    oEmpresa.OIDMunicipio = Convert.ToInt32(cmbMunicipios.Value);

                    // An upload with no bytes leaves the stored logo unchanged, so saving without
                    // choosing a file keeps the current image.
                    if (duImagenEmpresa.FileBytes.Length != 0)
                    {
                        oEmpresa.LogoTipo = duImagenEmpresa.FileBytes;
                    }
                    // Entity validation runs here. A DbEntityValidationException lands in the
                    // catch below with the club changes unsaved.
                    db.SaveChanges();
                }
                catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
                {
                    // Each failing property and its message is written to the console.
                    foreach (var validationErrors in dbEx.EntityValidationErrors)
                    {
                        foreach (var validationError in validationErrors.ValidationErrors)
                        {
                            Console.WriteLine("Property: {0} Error: {1}",
                                                    validationError.PropertyName,
                                                    validationError.ErrorMessage);
                        }
                    }
                    // The club's data was not saved: the user is told so and stays on the page with what he typed.
                    ClientScript.RegisterStartupScript(GetType(), "errorGuardar", "alert('No se pudieron guardar los datos del club.');", true);
                    // Returning here skips the redirect, so the user's typed values stay on the
                    // page.
                    return;
                }
                // The variable declared in the try block is out of scope here. These lines set the
                // typed phone and e-mail on the object read from Session["UsuarioLogeado"], not on
                // a database row.
                oUsuario.Telefono = txtTelefonoUsuario.Text.Trim() == "" ? "" : txtTelefonoUsuario.Text.Trim();
                oUsuario.Correo = txtCorreoUsuario.Text.Trim() == "" ? "" : txtCorreoUsuario.Text.Trim();
            }
            // A fresh GET makes Page_Load run its first-load branch, so the form shows what was
            // saved.
            Response.Redirect("~/Cuenta/Perfil-Usuario.aspx");
        }
        /// <summary>
        /// Runs when the state combo's text changes. It clears the municipality combo and refills
        /// it with the chosen state's municipalities, which btnGuardar_Click later reads back.
        /// Every failure is swallowed, so the worst outcome is an empty municipality list.
        /// </summary>
        protected void cmbEstado_TextChanged(object sender, EventArgs e)
        {
            //*******Cargamos la entidad federativa
            try
            {
                int claveEntidad = 0;
                try
                {
                    // If the value is null or not a number, the exception is ignored. The field
                    // then keeps its value for this request, which is 0 unless already set.
                    idEntidadFederativa = Convert.ToInt32(cmbEstado.Value);
                }
                catch (Exception)
                {
                }
                try
                {
                    // The list is cleared first, so municipalities of the previous state never
                    // stay selectable.
                    cmbMunicipios.Items.Clear();
                    cmbMunicipios.DataSource = null;
                    cmbMunicipios.Text = "";
                }
                catch (Exception)
                {
                }
                Modelo.CatEntidadFederativa oEntidadFederativa = new Modelo.CatEntidadFederativa();
                using (MyClubEntities db = new MyClubEntities())
                {
                    // An unknown id gives null. The next line then throws, the outer catch
                    // swallows it, and the list stays empty.
                    oEntidadFederativa = db.CatEntidadFederativa.Where(s => s.IdEntidadFederativa == idEntidadFederativa).FirstOrDefault();
                    claveEntidad = Convert.ToInt32(oEntidadFederativa.ClaveEntidad);
                    // View state keeps the bound items across later postbacks, so the list is
                    // still there when the club is saved.
                    cmbMunicipios.EnableViewState = true;

                    // The stored procedure is called with the state's ClaveEntidad, the same key
                    // fncCargarDatosEmpresa filters CatMunicipios by.
                    cmbMunicipios.DataSource = db.spListadoMunicipiosCP(claveEntidad);
                    cmbMunicipios.DataBind();


                    cmbMunicipios.ValueField = ("idMunicipio");
                    cmbMunicipios.TextField = ("Municipio");
                }
            }
            catch (Exception)
            { }
            //*******Cargamos la entidad federativa


        }

        /// <summary>
        /// Saves the user's name, surnames, e-mail and phone. The first time a name is given, it
        /// also records the user as the club's Responsable.
        /// </summary>
        protected void btnGuardarDatosUsuario_Click(object sender, EventArgs e)
        {
            if (context.Session["OIDUsuario"] != null)
            {
                int OIDUsuario = 0;
                OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());

                using (MyClubEntities db = new MyClubEntities())
                {
                    var estabanNulos = false;
                    var oUsuario = db.OpeUsuarios.FirstOrDefault(ss => ss.OIDUsuario == OIDUsuario);
                    if (oUsuario != null)
                    {
                        // True only when the stored name was null before this update. An empty
                        // string does not count, so the club's Responsable is set only once this
                        // way.
                        estabanNulos = oUsuario.Nombre == null ? true : false; //Si el nombre viene vacio, actualizamos el responsable del club

                        //Actualizan datos
                        oUsuario.Nombre = txtNombre.Text.Trim();
                        oUsuario.ApePaterno = txtAPaterno.Text.Trim();
                        oUsuario.ApeMaterno = txtAMaterno.Text.Trim();
                        oUsuario.Correo = txtCorreoUsuario.Text.Trim();
                        oUsuario.Telefono = txtTelefonoUsuario.Text.Trim();

                        // The user's row is committed first. A failure while updating the club
                        // does not undo it.
                        db.SaveChanges();

                        if (estabanNulos)
                        {
                            var oResponsableClub = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == oUsuario.OIDEmpresa);
                            // The Responsable is the name followed by the paternal surname, with
                            // one space between. For example, "A" and "B" give "A B". The maternal
                            // surname is not included.
                            oResponsableClub.Responsable = txtNombre.Text.Trim() + " " + txtAPaterno.Text.Trim();
                            db.SaveChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the signed-in user's password with the trimmed new text, passed through
        /// StringToBase64. If the user row is missing, nothing is saved.
        /// </summary>
        protected void btnResetearPassword_Click(object sender, EventArgs e)
        {

            if (context.Session["OIDUsuario"] != null)
            {
                int OIDUsuario = 0;
                OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());

                using (MyClubEntities db = new MyClubEntities())
                {
                    var oUsuario = db.OpeUsuarios.FirstOrDefault(ss => ss.OIDUsuario == OIDUsuario);
                    if (oUsuario != null)
                    {
                        //Actualizan la Password
                        oUsuario.Password = oHerr.StringToBase64(txtContraseniaNueva.Text.Trim());
                        // This handler does not check the confirmation box. The match between the
                        // two password boxes is left to the page's compare validator.
                        db.SaveChanges();

                    }
                }
            }
        }

        /// <summary>
        /// Saves the two chosen colours into the club's theme and expands them into every theme
        /// field by a fixed mapping. A club still on theme 1 gets a new theme row of its own. Any
        /// other club's theme row is updated in place.
        /// </summary>
        protected void btnConfigurarTema_Click(object sender, EventArgs e)
        {
            //Mandamos a llamar al id de la empresa guardado en la session "OIDEmpresa"
            int OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            //Generamos un nuevo GUID para poder consultar el tema
            var _Guid = Guid.NewGuid().ToString("N");
            // Session["OIDEmpresa"] must be set, or the conversion above throws before the context
            // opens.
            using (MyClubEntities db = new MyClubEntities())
            {
                //Mandamos a llamar la consulta de la empresa
                var oEmpresa = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == OIDEmpresa);

                // Without a club row, nothing is saved and no message is shown.
                if (oEmpresa != null)
                {
                    //Preguntamos si el tema es predeterminado o no.
                    if (oEmpresa.OIDTema == 1)
                    {
                        // Theme row 1 is never changed here. Instead, a new row is inserted and
                        // the club is pointed at it, so later saves take the update branch.
                        try
                        {
                            //Si el tema es predeterminado, insertamos uno nuevo
                            CatTemas oNuevoRegistro = new CatTemas();

                            string hexPrimario = txtColorPrincipal.Text.Trim();
                            string hexSecundario = txtColorSecundario.Text.Trim();
                            //Al colocar el valor para la mayoría de las opciones, quitamos el #
                            hexPrimario = hexPrimario.Replace("#", "");
                            // Every '#' is removed, so "#1A2B3C" is stored as "1A2B3C".
                            // fncCargarTema adds the '#' back.
                            hexSecundario = hexSecundario.Replace("#", "");

                            //Creamos un nuevo tema, el cual es customizado para ese club y lo insertamos en la tala de temas.
                            oNuevoRegistro.Guid = _Guid;//1
                            // The new row holds the two chosen colours and fixed values, set field
                            // by field. This mapping must match the one in the update branch, or a
                            // theme would look different after its first save than after later
                            // ones.
                            oNuevoRegistro.HexaPrincipalColor = hexPrimario;//2
                            oNuevoRegistro.HexaSecondColor = hexSecundario;//3
                            oNuevoRegistro.HexaDropdownBackground = hexSecundario;//4
                            oNuevoRegistro.HexaDropdownFont = "3F3F3F";//5
                            oNuevoRegistro.HexaDropdownHoverBackground = hexPrimario;//6
                            oNuevoRegistro.HexaDropdownHoverFont = "FFFFFF";//7
                            oNuevoRegistro.HexaDropdownFocusBackground = hexSecundario;//8
                            oNuevoRegistro.HexaDropdownFocusFont = "FFFFFF";//9
                            oNuevoRegistro.HexaBannerSuperior = hexPrimario;//10
                            oNuevoRegistro.HexaBannerInferior = hexSecundario;//11
                            oNuevoRegistro.HexaBannerLabel = "FFFFFF";//12
                            oNuevoRegistro.HexaBannerLabelHover = "f22300";//13
                            oNuevoRegistro.HexaBarrSupMensajes = "f22300";//14
                            oNuevoRegistro.HexaBarrSupModalLogOut = hexSecundario;//15
                            oNuevoRegistro.HexaBarrSupModalLabelLogOut = "3F3F3F";//16
                            oNuevoRegistro.HexaButtonCancel = "f22300";//17
                            oNuevoRegistro.HexaButtonCancelHover = "f22300";//18
                            oNuevoRegistro.HexaButtonLogOut = hexPrimario;//19
                            oNuevoRegistro.HexaButtonLogOutHover = hexPrimario;//20
                            oNuevoRegistro.HexaLink = "f22300";//21
                            oNuevoRegistro.HexaLinkHover = "f22300";//22
                            oNuevoRegistro.HexaMenu1 = "FFFFFF";//23
                            oNuevoRegistro.HexaMenu2 = hexSecundario;//24
                            oNuevoRegistro.HexaMenuLabel = hexPrimario;//25
                            oNuevoRegistro.HexaMenuIcons = hexSecundario;//26
                            oNuevoRegistro.HexaMenuHeading = "f22300";//27
                            oNuevoRegistro.HexaMenuDivider = hexPrimario;//28
                            oNuevoRegistro.HexaMenuToggle = hexPrimario;//29
                            oNuevoRegistro.HexaMenuToggleIcons = "FFFFFF";//30
                            oNuevoRegistro.HexaMenuLabelHover = hexSecundario;//31
                            oNuevoRegistro.HexaMenuIconHover = hexPrimario;//32
                            oNuevoRegistro.HexaMenuLabelSelected = hexPrimario;//33
                            oNuevoRegistro.HexaMenuIconSelected = hexSecundario;//34
                            oNuevoRegistro.HexaSubMenu = hexPrimario;//35
                            oNuevoRegistro.HexaSubMenuLabel = "FFFFFF";//36
                            oNuevoRegistro.HexaSubMenuLabelSelected = hexSecundario;//37
                            oNuevoRegistro.HexaSubMenuLabelHover = "FFFFFF";//38
                            oNuevoRegistro.HexaSubMenuHover = hexPrimario;//39
                            oNuevoRegistro.Heading = "FFFFFF";//40
                            oNuevoRegistro.HexaDatosFont = hexPrimario;//41
                            oNuevoRegistro.HexaCardFotoBorder = hexSecundario;//42
                            oNuevoRegistro.HexaCardHeaderBackground = hexSecundario;//43
                            oNuevoRegistro.HexaCardHeaderBorder = hexSecundario;//44
                            oNuevoRegistro.HexaCardHeaderFont = "FFFFFF";//45
                            oNuevoRegistro.HexaButtonFollowBackground = "f22300";//46
                            oNuevoRegistro.HexaButtonFollowBorder = "f22300";//47
                            oNuevoRegistro.HexaButtonFollowFont = "FFFFFF";//48
                            oNuevoRegistro.HexaNavPillsActiveBackground = hexPrimario;//49
                            oNuevoRegistro.HexaNavPillsHoverBackground = "FFFFFF";//50
                            oNuevoRegistro.HexaNavPillsFont = "FFFFFF";//51
                            oNuevoRegistro.HexaNavPillsHoverFont = "3F3F3F";//52
                            oNuevoRegistro.HexaRegistroHeaderColor1 = hexPrimario;//53
                            oNuevoRegistro.HexaRegistroHeaderColor2 = hexSecundario;//54
                            oNuevoRegistro.HexaRegistroFont = hexPrimario;//55
                            oNuevoRegistro.HexaRegistroButtonBackground = hexPrimario;//56
                            oNuevoRegistro.HexaRegistroButtonFont = "FFFFFF";//57
                            oNuevoRegistro.HexaFrecuenciaBannerBackgrount = hexPrimario;//58
                            oNuevoRegistro.HexaFrecuenciaBannerFont = "FFFFFF";//59
                            oNuevoRegistro.HexaPopupBannerBackground = hexSecundario;//60
                            oNuevoRegistro.HexaPopupBannerFont = "FFFFFF";//61
                            oNuevoRegistro.HexaPopupFormBackground = "FFFFFF";//62
                            oNuevoRegistro.HexaPopupFormFont = hexPrimario;//63
                            oNuevoRegistro.HexaPopupButtonBackground = hexPrimario;//64
                            oNuevoRegistro.HexaPopupButtonFont = "FFFFFF";//65

                            // The insert must be committed before the next query, because the new
                            // row's OIDTema is assigned only by the database.
                            db.CatTemas.Add(oNuevoRegistro);
                            db.SaveChanges();

                            //Realizamos la consutla para validar el último tema ingresado, para asignarlo de forma inmediata al club
                            var nuevoTema = db.CatTemas.FirstOrDefault(ss => ss.Guid == _Guid);

                            // The fresh GUID is what finds the row just inserted. This is how the
                            // generated OIDTema is read back.
                            var oIDTema = nuevoTema.OIDTema;

                            var realizarConsultaEmpresa = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == OIDEmpresa);
                            if (realizarConsultaEmpresa != null)
                            {
                                // The club now points at its own theme. Session["OIDTema"] is not
                                // changed here.
                                realizarConsultaEmpresa.OIDTema = oIDTema;
                                db.SaveChanges();
                            }
                        }
                        catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
                        {
                            foreach (var validationErrors in dbEx.EntityValidationErrors)
                            {
                                foreach (var validationError in validationErrors.ValidationErrors)
                                {
                                    Console.WriteLine("Property: {0} Error: {1}",
                                                            validationError.PropertyName,
                                                            validationError.ErrorMessage);
                                }
                            }
                            // Validation errors are logged as above and an alert is shown. The
                            // club then keeps theme 1.
                            ClientScript.RegisterStartupScript(GetType(), "errorTema", "alert('No se pudieron guardar los colores.');", true);
                        }

                    }
                    else
                    {
                        // The club already has its own theme row, so the same mapping is written
                        // onto that row instead of inserting a new one.
                        try
                        {
                            //Si el tema NO es predeterminado realizamos un update
                            var temaEmpresa = db.CatTemas.FirstOrDefault(ss => ss.OIDTema == oEmpresa.OIDTema);
                            // If the club's theme id matches no row, nothing is saved and no
                            // message is shown.
                            if (temaEmpresa != null)
                            {
                                string hexPrimario = txtColorPrincipal.Text.Trim();
                                string hexSecundario = txtColorSecundario.Text.Trim();
                                //Al colocar el valor para la mayoría de las opciones, quitamos el #
                                hexPrimario = hexPrimario.Replace("#", "");
                                hexSecundario = hexSecundario.Replace("#", "");

                                // The row gets a new GUID on each save, the same as a newly
                                // inserted theme.
                                temaEmpresa.Guid = _Guid;
                                temaEmpresa.HexaPrincipalColor = hexPrimario;
                                temaEmpresa.HexaSecondColor = hexSecundario;
                                temaEmpresa.HexaDropdownBackground = hexSecundario;
                                temaEmpresa.HexaDropdownFont = "3F3F3F";
                                temaEmpresa.HexaDropdownHoverBackground = hexPrimario;
                                temaEmpresa.HexaDropdownHoverFont = "FFFFFF";
                                temaEmpresa.HexaDropdownFocusBackground = hexSecundario;
                                temaEmpresa.HexaDropdownFocusFont = "FFFFFF";
                                temaEmpresa.HexaBannerSuperior = hexPrimario;
                                temaEmpresa.HexaBannerInferior = hexSecundario;
                                temaEmpresa.HexaBannerLabel = "FFFFFF";
                                temaEmpresa.HexaBannerLabelHover = "f22300";
                                temaEmpresa.HexaBarrSupMensajes = "f22300";
                                temaEmpresa.HexaBarrSupModalLogOut = hexSecundario;
                                temaEmpresa.HexaBarrSupModalLabelLogOut = "3F3F3F";
                                temaEmpresa.HexaButtonCancel = "f22300";
                                temaEmpresa.HexaButtonCancelHover = "f22300";
                                temaEmpresa.HexaButtonLogOut = hexPrimario;
                                temaEmpresa.HexaButtonLogOutHover = hexPrimario;
                                temaEmpresa.HexaLink = "f22300";
                                temaEmpresa.HexaLinkHover = "f22300";
                                temaEmpresa.HexaMenu1 = "FFFFFF";
                                temaEmpresa.HexaMenu2 = hexSecundario;
                                temaEmpresa.HexaMenuLabel = hexPrimario;
                                temaEmpresa.HexaMenuIcons = hexSecundario;
                                temaEmpresa.HexaMenuHeading = "f22300";
                                temaEmpresa.HexaMenuDivider = hexPrimario;
                                temaEmpresa.HexaMenuToggle = hexPrimario;
                                temaEmpresa.HexaMenuToggleIcons = "FFFFFF";
                                temaEmpresa.HexaMenuLabelHover = hexSecundario;
                                temaEmpresa.HexaMenuIconHover = hexPrimario;
                                temaEmpresa.HexaMenuLabelSelected = hexPrimario;
                                temaEmpresa.HexaMenuIconSelected = hexSecundario;
                                temaEmpresa.HexaSubMenu = hexPrimario;
                                temaEmpresa.HexaSubMenuLabel = "FFFFFF";
                                temaEmpresa.HexaSubMenuLabelSelected = hexSecundario;
                                temaEmpresa.HexaSubMenuLabelHover = "FFFFFF";
                                temaEmpresa.HexaSubMenuHover = hexPrimario;
                                temaEmpresa.Heading = "FFFFFF";
                                temaEmpresa.HexaDatosFont = hexPrimario;
                                temaEmpresa.HexaCardFotoBorder = hexSecundario;
                                temaEmpresa.HexaCardHeaderBackground = hexSecundario;
                                temaEmpresa.HexaCardHeaderBorder = hexSecundario;
                                temaEmpresa.HexaCardHeaderFont = "FFFFFF";
                                temaEmpresa.HexaButtonFollowBackground = "f22300";
                                temaEmpresa.HexaButtonFollowBorder = "f22300";
                                temaEmpresa.HexaButtonFollowFont = "FFFFFF";
                                temaEmpresa.HexaNavPillsActiveBackground = hexPrimario;
                                temaEmpresa.HexaNavPillsHoverBackground = "FFFFFF";
                                temaEmpresa.HexaNavPillsFont = "FFFFFF";
                                temaEmpresa.HexaNavPillsHoverFont = "3F3F3F";
                                temaEmpresa.HexaRegistroHeaderColor1 = hexPrimario;
                                temaEmpresa.HexaRegistroHeaderColor2 = hexSecundario;
                                temaEmpresa.HexaRegistroFont = hexPrimario;
                                temaEmpresa.HexaRegistroButtonBackground = hexPrimario;
                                temaEmpresa.HexaRegistroButtonFont = "FFFFFF";
                                temaEmpresa.HexaFrecuenciaBannerBackgrount = hexPrimario;
                                temaEmpresa.HexaFrecuenciaBannerFont = "FFFFFF";
                                temaEmpresa.HexaPopupBannerBackground = hexSecundario;
                                temaEmpresa.HexaPopupBannerFont = "FFFFFF";
                                temaEmpresa.HexaPopupFormBackground = "FFFFFF";
                                temaEmpresa.HexaPopupFormFont = hexPrimario;
                                temaEmpresa.HexaPopupButtonBackground = hexPrimario;
                                temaEmpresa.HexaPopupButtonFont = "FFFFFF";

                                //Commit a la base de datos
                                db.SaveChanges();
                            }
                        }
                        catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
                        {
                            foreach (var validationErrors in dbEx.EntityValidationErrors)
                            {
                                foreach (var validationError in validationErrors.ValidationErrors)
                                {
                                    Console.WriteLine("Property: {0} Error: {1}",
                                                            validationError.PropertyName,
                                                            validationError.ErrorMessage);
                                }
                            }
                            // The same alert key as the insert branch, because only one of the two
                            // branches runs in a request.
                            ClientScript.RegisterStartupScript(GetType(), "errorTema", "alert('No se pudieron guardar los colores.');", true);
                        }
                        //Fin else

                    }
                }
            }
        }
    }
}
