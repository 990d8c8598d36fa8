/*
 * Lets a club manage its trainers, each trainer's weekly time slots and each trainer's four
 * personal profile texts. Every handler works within the club id kept in Session["OIDEmpresa"],
 * and Page_Load sends a request without it to Default.aspx. The trainer being worked on is the id
 * in hiddenEntrenador["OIDUsuario"], which is set to 0 on first load. The delete button, the
 * profile save and load, and the schedule grid's new rows all read that id. Grid insert and update
 * handlers fill in or rewrite values before the grid writes the row, and deleting only sets Activo
 * to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Data;

using System.Web;


using Sistema_web.Modelo;
using Sistema_web.Class;


namespace Sistema_web.Personalizados
{
    public partial class Entrenadores_asistentes : System.Web.UI.Page
    {
        /// <summary>
        /// Taken when the page object is built, so it is the context of the request this page
        /// instance serves; all Session reads go through it.
        /// </summary>
        private HttpContext context = HttpContext.Current;
        /// <summary>
        /// Shared helper used to rewrite the password text before a trainer row is saved.
        /// </summary>
        private TCITools.Herramientas herramientas = new TCITools.Herramientas();

        protected void Page_Load(object sender, EventArgs e)
        {

            // Every handler below calls ToString on this session value, so a request without it is
            // turned away before any of them can run.
            if (context.Session["OIDEmpresa"] == null)
            {
                // Response.Redirect with only a URL ends the response, so nothing after it runs
                // for such a request.
                Response.Redirect("~/Default.aspx");
            }

            else
            {
                //Cargamos el tema base de colores
                CargarTemaBase();
            }

            // Only on the first load: on postbacks the value sent back must survive so the
            // handlers act on the chosen trainer.
            if (!IsPostBack)
            {
                //Reiniciamos el valor del OIDUsuario
                hiddenEntrenador["OIDUsuario"] = 0;
            }
        }
        #region METODOS


        /// <summary>
        /// Applies the session's colour theme to both grids. Each list names the toolbar buttons of
        /// one grid that fncCargarTemaBase receives for the dark-background styling.
        /// </summary>
        private void CargarTemaBase()
        {
            //Variable para la carga de los temas de colores 
            Temas colorTemas = new Temas();

            //Variable que obtine el tema de colores
            CatTemas temaColore = context.Session["BaseColors"] as CatTemas;

            //Lista de Toolbar para los temas de fondo oscuro
            List<string> listaOscuros = new List<string>(3);

            // The constructor capacity is only a starting size; the first list grows to hold its
            // five names.
            List<string> listaOscurosHorarios = new List<string>(3);

            listaOscuros.Add("btnNuevo");
            listaOscuros.Add("btnEditar");
            listaOscuros.Add("btnEliminar");
            listaOscuros.Add("btnDatosGenerales");
            listaOscuros.Add("btnHorarios");

            listaOscurosHorarios.Add("btnNuevoHorario");
            listaOscurosHorarios.Add("btnEditarHorario");
            listaOscurosHorarios.Add("btnEliminarHorario");

            // The theme is null when Session["BaseColors"] is missing or not a CatTemas, and it is
            // passed on as it is.
            colorTemas.fncCargarTemaBase(temaColore, gridEntrenadores, "toolbarEntrenadores", listaOscuros);
            colorTemas.fncCargarTemaBase(temaColore, gridHorarios, "toolbarHorarios", listaOscurosHorarios);

        }

        #endregion

        #region EVENTOS
        #region ENTRENADORES
        /// <summary>
        /// Before a new trainer row is written, this ties the row to the logged-in club. It also
        /// replaces the typed password with the result of herramientas.StringToBase64 on the
        /// trimmed text. A null Password value throws here on ToString.
        /// </summary>
        protected void gridEntrenadores_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            e.NewValues["OIDEmpresa"] = this.Context.Session["OIDEmpresa"].ToString();
            string passControl = e.NewValues["Password"].ToString();
            passControl = herramientas.StringToBase64(passControl.Trim());
            e.NewValues["Password"] = passControl;
        }

        /// <summary>
        /// On edit the password is rewritten the same way, so every save through this grid stores
        /// the converted form. The club id is not touched, so a row keeps its club.
        /// </summary>
        protected void gridEntrenadores_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            string passControl = e.NewValues["Password"].ToString();
            passControl = herramientas.StringToBase64(passControl.Trim());
            e.NewValues["Password"] = passControl;
        }

        /// <summary>
        /// Deletes the trainer held in hiddenEntrenador by switching flags off; no row is removed
        /// from the database.
        /// </summary>
        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            // Still 0 if no trainer was chosen since the first load, so the queries below then
            // look for id 0.
            int _OIDEntrenador = Convert.ToInt32(this.hiddenEntrenador["OIDUsuario"]);
            int _OIDCentro = Convert.ToInt32(this.Context.Session["OIDEmpresa"].ToString());

            using (MyClubEntities _myclub = new MyClubEntities())
            {
                // The trainer is deactivated, and so is every one of his schedules.
                List<ClubEntrenadoresHorarios> _horarios = _myclub.ClubEntrenadoresHorarios.Where(ss => ss.OidEntrenador == _OIDEntrenador && ss.OidCentroEntrenamiento == _OIDCentro).ToList();

                // Only this trainer's slots in this club are switched off; the trainer's slots in
                // other clubs stay active.
                foreach (ClubEntrenadoresHorarios _horario in _horarios)
                {
                    _horario.Activo = false;
                }
                ClubEntrenadores _entrenador = _myclub.ClubEntrenadores.FirstOrDefault(ss => ss.Oid == _OIDEntrenador && ss.OidCLub == _OIDCentro);
                // The slots above are still deactivated when no trainer row matches.
                if (_entrenador != null)
                {
                    _entrenador.Activo = false;
                }
                // A single SaveChanges commits the slot changes and the trainer change together.
                _myclub.SaveChanges();
            }

            //Rebindeamos el grid
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Defaults for a trainer row being created in the grid editor.
        /// </summary>
        protected void gridEntrenadores_InitNewRow(object sender, ASPxDataInitNewRowEventArgs e)
        {
            //Si es un registro nuevo iniciamos el activo
            e.NewValues["Activo"] = true;

            //Iniciamos la fecha de alta y renovacion
            e.NewValues["FechaAlta"] = System.DateTime.Now;
            // The renewal date is one year after the registration date, keeping the same month and
            // day.
            e.NewValues["FechaRenovacon"] = System.DateTime.Now.AddYears(1);
        }




        #endregion

        #region BTN GUARDAR DATOS PERSONALES
        /// <summary>
        /// Saves the four profile boxes for the chosen trainer in this club. It updates the
        /// existing record, or adds one when none exists.
        /// </summary>
        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            int _OIDClub = Convert.ToInt32(this.Context.Session["OIDEmpresa"].ToString());
            int _OIDUsuario = Convert.ToInt32(this.hiddenEntrenador["OIDUsuario"]);

            using (MyClubEntities _myclub = new MyClubEntities())
            {
                ClubEntrenadoresDatosPersonales _datosPersonales = _myclub.ClubEntrenadoresDatosPersonales.FirstOrDefault(ss => ss.OIDClub == _OIDClub && ss.OIDEntrenador == _OIDUsuario);

                // On update only non-empty boxes overwrite. A box the user cleared leaves the
                // stored text unchanged, so a field can be changed from this form but not emptied.
                if (_datosPersonales != null)
                {
                    if (txtExperienciaLaboral.Text.Trim() != string.Empty)
                    {
                        _datosPersonales.Experiencia = txtExperienciaLaboral.Text.Trim();
                    }

                    if (txtFormacionAcademica.Text.Trim() != string.Empty)
                    {
                        _datosPersonales.FormacionAcademica = txtFormacionAcademica.Text.Trim();
                    }

                    if (txtPrincipalesLogros.Text.Trim() != string.Empty)
                    {
                        _datosPersonales.PrincipalesLogros = txtPrincipalesLogros.Text.Trim();
                    }

                    if (txtValoresPersonales.Text.Trim() != string.Empty)
                    {
                        _datosPersonales.Valores = txtValoresPersonales.Text.Trim();
                    }

                    _myclub.SaveChanges();
                }
                else
                {
                    // For a new record, empty boxes leave their fields null, and
                    // callBackDatosGenerales_Callback later shows null as empty text.
                    ClubEntrenadoresDatosPersonales _datosNuevos = new ClubEntrenadoresDatosPersonales();

                    if (txtExperienciaLaboral.Text.Trim() != string.Empty)
                    {
                        _datosNuevos.Experiencia = txtExperienciaLaboral.Text.Trim();
                    }

                    if (txtFormacionAcademica.Text.Trim() != string.Empty)
                    {
                        _datosNuevos.FormacionAcademica = txtFormacionAcademica.Text.Trim();
                    }

                    if (txtPrincipalesLogros.Text.Trim() != string.Empty)
                    {
                        _datosNuevos.PrincipalesLogros = txtPrincipalesLogros.Text.Trim();
                    }

                    if (txtValoresPersonales.Text.Trim() != string.Empty)
                    {
                        _datosNuevos.Valores = txtValoresPersonales.Text.Trim();
                    }

                    // These are the same club and trainer keys the lookup above used, so the next
                    // save for this trainer finds this record and updates it.
                    _datosNuevos.OIDClub = _OIDClub;
                    _datosNuevos.OIDEntrenador = _OIDUsuario;

                    _myclub.ClubEntrenadoresDatosPersonales.Add(_datosNuevos);
                    _myclub.SaveChanges();

                }
            }
        }
        #endregion

        #region GRID HORARIOS

        /// <summary>
        /// Defaults for a new slot: day 1, which the booking page's weekday mapping reads as
        /// Monday, a one-hour span from 07:00 to 08:00, and active.
        /// </summary>
        protected void gridHorarios_InitNewRow(object sender, ASPxDataInitNewRowEventArgs e)
        {
            //Define hora de inicio
            TimeSpan TimeInicio = new TimeSpan(07, 00, 00);
            //Define hora final
            TimeSpan TimeFinal = new TimeSpan(08, 00, 00);

            e.NewValues["Dia"] = 1;
            e.NewValues["HoraInicio"] = TimeInicio;
            e.NewValues["HoraFinal"] = TimeFinal;
            e.NewValues["Activo"] = true;

            //Cargemamos los datos automaticos
            int OIDEntrenador = Convert.ToInt32(this.hiddenEntrenador["OIDUsuario"]);
            int OIDCentro = Convert.ToInt32(this.Context.Session["OIDEmpresa"].ToString());

            // Pre-filled so the editor starts with the row tied to the chosen trainer and club.
            e.NewValues["OidCentroEntrenamiento"] = OIDCentro;
            e.NewValues["OidEntrenador"] = OIDEntrenador;
        }

        /// <summary>
        /// Sets the same ids again at insert time, so the saved row uses the trainer and club of
        /// this postback, whatever the editor sent.
        /// </summary>
        protected void gridHorarios_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            //Cargemamos los datos automaticos
            int OIDEntrenador = Convert.ToInt32(this.hiddenEntrenador["OIDUsuario"]);
            int OIDCentro = Convert.ToInt32(this.Context.Session["OIDEmpresa"].ToString());

            e.NewValues["OidCentroEntrenamiento"] = OIDCentro;
            e.NewValues["OidEntrenador"] = OIDEntrenador;
        }
        #endregion

        #region CALLBACKS
        /// <summary>
        /// Fills the profile boxes from the chosen trainer's record in this club, trimming the
        /// stored text. With no record, all boxes are cleared so text from an earlier trainer is
        /// not left showing.
        /// </summary>
        protected void callBackDatosGenerales_Callback(object sender, DevExpress.Web.CallbackEventArgsBase e)
        {
            int _OIDClub = Convert.ToInt32(this.Context.Session["OIDEmpresa"].ToString());
            int _OIDUsuario = Convert.ToInt32(this.hiddenEntrenador["OIDUsuario"]);

            using (MyClubEntities _myclub = new MyClubEntities())
            {
                ClubEntrenadoresDatosPersonales _datosPersonales = _myclub.ClubEntrenadoresDatosPersonales.FirstOrDefault(ss => ss.OIDClub == _OIDClub && ss.OIDEntrenador == _OIDUsuario);

                if (_datosPersonales != null)
                {
                    // A box saved empty was left null.
                    txtExperienciaLaboral.Text = _datosPersonales.Experiencia != null ? _datosPersonales.Experiencia.Trim() : "";
                    txtFormacionAcademica.Text = _datosPersonales.FormacionAcademica != null ? _datosPersonales.FormacionAcademica.Trim() : "";
                    txtPrincipalesLogros.Text = _datosPersonales.PrincipalesLogros != null ? _datosPersonales.PrincipalesLogros.Trim() : "";
                    txtValoresPersonales.Text = _datosPersonales.Valores != null ? _datosPersonales.Valores.Trim() : "";
                }
                else
                {
                    //Resetamos los cajones de textos
                    txtExperienciaLaboral.Text = "";
                    txtFormacionAcademica.Text = "";
                    txtPrincipalesLogros.Text = "";
                    txtValoresPersonales.Text = "";
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// A second new-row handler for a trainer grid with its own fields. It sets entry and
        /// registration dates to now, marks the row active and flags it as a personal-training
        /// instructor.
        /// </summary>
        protected void gridEntrenadores_InitNewRow1(object sender, ASPxDataInitNewRowEventArgs e)
        {
            //Si es un registro nuevo iniciamos el activo y la fecha de registro
            e.NewValues["FechaIngreso"] = System.DateTime.Now;
            e.NewValues["FechaRegistro"] = System.DateTime.Now;
            e.NewValues["Activo"] = true;
            e.NewValues["InstructorDePersonalizado"] = true;


        }

        /// <summary>
        /// Fills the club and user ids from the session and hidden field. It sets the instructor
        /// flag again, so a row inserted through this handler carries true whatever the editor
        /// sent.
        /// </summary>
        protected void gridEntrenadores_RowInserting1(object sender, ASPxDataInsertingEventArgs e)
        {
            //Cargemamos los datos automaticos
            int OIDEntrenador = Convert.ToInt32(this.hiddenEntrenador["OIDUsuario"]);
            int OIDCentro = Convert.ToInt32(this.Context.Session["OIDEmpresa"].ToString());

            e.NewValues["OIDClub"] = OIDCentro;
            e.NewValues["OIDUsuario"] = OIDEntrenador;
            e.NewValues["InstructorDePersonalizado"] = true;
        }



        protected void gridHorarios_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
        }

        /// <summary>
        /// HoraInicio is shown through an unbound column that works with DateTime. A stored
        /// TimeSpan becomes a DateTime with the same ticks, so 07:30 shows as 07:30 on
        /// DateTime.MinValue's day.
        /// </summary>
        protected void gridHorarios_CustomUnboundColumnData(object sender, ASPxGridViewColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "HoraInicio")
            {
                if (e.IsGetData)
                {
                    // A database null becomes DateTime.MinValue, which reads as 00:00.
                    if (e.Value == DBNull.Value) e.Value = DateTime.MinValue;
                    if (e.Value is TimeSpan)
                        e.Value = new DateTime(((TimeSpan)e.Value).Ticks);
                }
            }
        }

        /// <summary>
        /// The reverse of the display conversion. Editor text for HoraInicio or HoraFinal is parsed
        /// and only hour, minute and second are kept, so "08:45" is stored as TimeSpan 08:45:00 and
        /// any date part or milliseconds are dropped. DateTime.Parse uses the current culture and
        /// throws FormatException on text it cannot read.
        /// </summary>
        protected void gridHorarios_ParseValue(object sender, ASPxParseValueEventArgs e)
        {
            if (e.FieldName == "HoraInicio")
            {
                if (e.Value != null)
                {
                    DateTime _fecha = DateTime.Parse(e.Value.ToString());
                    e.Value = new TimeSpan(_fecha.Hour, _fecha.Minute, _fecha.Second);
                }
            }

            if (e.FieldName == "HoraFinal")
            {
                if (e.Value != null)
                {
                    DateTime _fecha = DateTime.Parse(e.Value.ToString());
                    e.Value = new TimeSpan(_fecha.Hour, _fecha.Minute, _fecha.Second);
                }
            }
        }

        protected void gridHorarios_StartRowEditing(object sender, ASPxStartRowEditingEventArgs e)
        {
            if (e.EditingKeyValue == "HoraInicio")
            {
                string _fecha = e.EditingKeyValue.ToString();
            }
        }
    }
}
