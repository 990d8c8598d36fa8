/*
 * Books a member into a trainer's time slot. Page_Load copies query values E and A into session as
 * the offer and member ids. Choosing a trainer stores the Spanish names of that trainer's slot
 * weekdays in Session["DiasHabiltesTemp"], and the calendar then disables every other weekday.
 * Picking a date lists that weekday's slots in repeaterHorarios, and a slot's button saves a
 * reservation and sets the trainer on the ClubPersonalizadosAlumnos row found by query value EA.
 * Weekdays are numbered 1 for Monday through 7 for Sunday, matching the Dia column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using DevExpress.Web;

using System.Web.Security;
using Sistema_web.Modelo;

using System.Data;
using DevExpress.Web.Data;


using Sistema_web.Class;
using System.Drawing.Text;

namespace Sistema_web.Personalizados
{
    public partial class Horarios : System.Web.UI.Page
    {
        private System.Web.HttpContext context = System.Web.HttpContext.Current;
        protected void Page_Load(object sender, EventArgs e)
        {

            if (context.Session["OIDEmpresa"] == null)
            {
                // Ending the response here means the session writes below never run without a
                // club.
                Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx");
            }

            //Variable que carga la fecha de incio de la reservacion , hasta un dia anterior
            this.dateFechas.MinDate = System.DateTime.Now.AddDays(-1);
            //Carga el OIDPersonalizado Temporal
            context.Session["OIDPersonalizadoTemp"] = Request.QueryString["E"];
            //Carga el OIDAlumno Temporal
            context.Session["OIDAlumnoTemp"] = Request.QueryString["A"];

            // Runs on every request, postbacks included.
            CargarTema();
        }
        #region METODOS

        /// <summary>
        /// Themes the reservation grid; only its new button is in the dark-background list.
        /// </summary>
        private void CargarTema()
        {
            List<string> listaOscuros = new List<string>(6);
            Temas colorTemas = new Temas();
            CatTemas temaColore = (context.Session["BaseColors"]) as CatTemas;

            listaOscuros.Add("btnNuevo");

            colorTemas.fncCargarTemaBase(temaColore, gridHorariosAlumno, "toolbarHorario", listaOscuros);
        }

        #endregion
        #region EVENTOS
        /// <summary>
        /// Runs when the trainer choice changes. The seven-slot array is filled in the order the
        /// distinct days come back, so for days 1 and 3 it holds Lunes, Miercoles and five nulls.
        /// </summary>
        protected void ddlEntrenador_TextChanged(object sender, EventArgs e)
        {
            //Se obteiene el OID del Entrenador seleccionado
            int _OIDEntrenadorSeleccionado = Convert.ToInt32(ddlEntrenador.SelectedItem.Value);

            using (MyClubEntities _myclub = new MyClubEntities())
            {
                //Cargamos los horario que estan disponible con el entrenador seleccionado y carcaremos el combo de dias del entrenador PARA PODER HACER RESERVACIONES
                string[] _dias = new string[7];

                int _posicion = 0;

                //Validamos los dias que tiene habilitados el entrenador
                List<int> _ListaDias = (from s in _myclub.ClubEntrenadoresHorarios
                                        where s.OidEntrenador == _OIDEntrenadorSeleccionado
                                        select s.Dia).Distinct().ToList();

                foreach (int _dia in _ListaDias)
                {
                    switch (_dia)
                    {
                        case 1:
                            _dias[_posicion] = "Lunes";
                            break;
                        case 2:
                            _dias[_posicion] = "Martes";
                            break;
                        case 3:
                            _dias[_posicion] = "Miercoles";
                            break;
                        case 4:
                            _dias[_posicion] = "Jueves";
                            break;
                        case 5:
                            _dias[_posicion] = "Viernes";
                            break;
                        case 6:
                            _dias[_posicion] = "Sabado";
                            break;
                        case 7:
                            _dias[_posicion] = "Domingo";
                            break;
                        default:
                            break;
                    }

                    // The position moves on for every value, including ones the switch ignores,
                    // which leaves a null entry for them.
                    _posicion = _posicion + 1;

                }

                //Guardamos todos los dias habilitados para hacer reservacion

                context.Session["DiasHabiltesTemp"] = _dias;
            }
        }

        /// <summary>
        /// Runs for each date the calendar draws. Until a trainer has been chosen in this session,
        /// nothing is disabled. After that, a date is enabled only if its weekday's Spanish name is
        /// in the stored list, so with Lunes and Miercoles stored every Tuesday is greyed out.
        /// </summary>
        protected void dateFechas_CalendarCustomDisabledDate(object sender, CalendarCustomDisabledDateEventArgs e)
        {
            if (context.Session["DiasHabiltesTemp"] != null)
            {
                // Each weekday branch sets IsDisabled both ways, so the result depends only on the
                // stored list.
                if (e.Date.DayOfWeek == DayOfWeek.Monday)
                {
                    if (VerificarDia("Lunes"))
                    {
                        e.IsDisabled = false;
                    }
                    else
                    {
                        e.IsDisabled = true;
                    }
                }

                if (e.Date.DayOfWeek == DayOfWeek.Tuesday)
                {
                    if (VerificarDia("Martes"))
                    {
                        e.IsDisabled = false;
                    }
                    else
                    {
                        e.IsDisabled = true;
                    }
                }

                if (e.Date.DayOfWeek == DayOfWeek.Wednesday)
                {
                    if (VerificarDia("Miercoles"))
                    {
                        e.IsDisabled = false;
                    }
                    else
                    {
                        e.IsDisabled = true;
                    }

                }

                if (e.Date.DayOfWeek == DayOfWeek.Thursday)
                {
                    if (VerificarDia("Jueves"))
                    {
                        e.IsDisabled = false;
                    }
                    else
                    {
                        e.IsDisabled = true;
                    }
                }

                if (e.Date.DayOfWeek == DayOfWeek.Friday)
                {
                    if (VerificarDia("Viernes"))
                    {
                        e.IsDisabled = false;
                    }
                    else
                    {
                        e.IsDisabled = true;
                    }

                }

                if (e.Date.DayOfWeek == DayOfWeek.Saturday)
                {
                    if (VerificarDia("Sabado"))
                    {
                        e.IsDisabled = false;
                    }
                    else
                    {
                        e.IsDisabled = true;
                    }

                }

                if (e.Date.DayOfWeek == DayOfWeek.Sunday)
                {
                    if (VerificarDia("Domingo"))
                    {
                        e.IsDisabled = false;
                    }
                    else
                    {
                        e.IsDisabled = true;
                    }
                }

            }
        }

        /// <summary>
        /// Verica que el dia exista dentro del array de dias habilitados por el entrenador
        /// </summary>
        private bool VerificarDia(string _DiaBuscado)
        {
            bool _respuesta = false;
            // Reads the array saved by ddlEntrenador_TextChanged; the calendar handler has already
            // checked that the session value is not null.
            string[] _DiasTemp = (context.Session["DiasHabiltesTemp"]) as string[];

            //Recorremos el array buscando el dia
            IList<string> _ListaDias = _DiasTemp.ToList();

            foreach (var _dia in _ListaDias)
            {
                // Null entries are positions the switch left empty, and they never match.
                if (_dia != null)
                {
                    if (_DiaBuscado == _dia.ToString())
                    {
                        _respuesta = true;
                        break;
                    }
                }



            }

            return _respuesta;
        }

        /// <summary>
        /// Lists the chosen trainer's slots for the weekday of the picked date. DayOfWeek.ToString
        /// gives the English name, which ObtenerDiaSemana turns into 1 to 7, so a Wednesday queries
        /// Dia 3.
        /// </summary>
        protected void dateFechas_ValueChanged(object sender, EventArgs e)
        {

            DateTime _FechaSeleccionada = Convert.ToDateTime(dateFechas.Value);

            //Obtenemos en nimber el dia
            int _DiaSemana = ObtenerDiaSemana(_FechaSeleccionada.DayOfWeek.ToString());

            //variable de linq
            using (MyClubEntities _myclub = new MyClubEntities())
            {
                //Buscamos los horarios del entrenador seleccionado de acuerdo con la fecha seleccionada
                int _OIDEntrenador = Convert.ToInt32(ddlEntrenador.SelectedItem.Value);
                List<ClubEntrenadoresHorarios> _ListaDias =_myclub.ClubEntrenadoresHorarios.Where(ss => ss.Dia == _DiaSemana && ss.OidEntrenador == _OIDEntrenador).ToList();

                if (_ListaDias.Count > 0)
                {
                    repeaterHorarios.DataSource = _ListaDias;
                    repeaterHorarios.DataBind();
                }
                else
                {
                    // No slots that weekday: the previous date's slots are not offered.
                    repeaterHorarios.DataSource = null;
                    repeaterHorarios.DataBind();
                }

            }
            
        }

        /// <summary>
        /// Obtiene el dia de la semana y convertirlo a numero
        /// </summary>
        private int ObtenerDiaSemana(string _NombreDia)
        {
            // DayOfWeek.ToString always yields one of these seven names, so the 0 default is never
            // reached from dateFechas_ValueChanged.
            switch (_NombreDia)
            {
                case "Monday":
                    return 1;
                case "Tuesday":
                    return 2;
                case "Wednesday":
                    return 3;
                case "Thursday":
                    return 4;
                case "Friday":
                    return 5;
                case "Saturday":
                    return 6;
                case "Sunday":
                    return 7;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Saves one reservation for the clicked slot on the picked date.
        /// </summary>
        protected void btnReservar_Click(object sender, EventArgs e)
        {
            //Recuperamos la fecha de reservacion seleccionada
            DateTime _FechaSeleccionada = Convert.ToDateTime(dateFechas.Value);

            Button _btn = sender as Button;
            // The clicked button's CommandName carries the slot's id; a non-numeric value throws
            // FormatException.
            int _OIDHorarioEntrenador = Convert.ToInt32(_btn.CommandName);

            //Recuperamos el Id de la reservacion
            int _OIDPersonalizadoAlumno = Convert.ToInt32(Request.QueryString["EA"]);
            //Recuperamos el OIDpersonalizado temporal
            int _OIDPersonalizado = Convert.ToInt32(context.Session["OIDPersonalizadoTemp"]);
            //OIDEntrenadorSeleccionado
            int _OIDEntrenador = Convert.ToInt32(ddlEntrenador.SelectedItem.Value);
            //OID Club
            int _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"]);
            //OIDMiembroSeleccionado
            int _OIDMiembro = Convert.ToInt32(context.Session["OIDAlumnoTemp"]);

            using (MyClubEntities _myclub = new MyClubEntities())
            {
                //Actualizamos los registros del OIDEntrenadorAlumno
                ClubPersonalizadosAlumnos _alumnoHorario = _myclub.ClubPersonalizadosAlumnos.Where(ss => ss.Oid == _OIDPersonalizadoAlumno && ss.OidClub == _OIDClub).FirstOrDefault();

                // With no EA value, Convert.ToInt32 gives 0, no row matches, and only the
                // reservation below is saved. The trainer change is committed by its own
                // SaveChanges first, so it stays saved even if the insert fails.
                if (_alumnoHorario != null)
                {
                    _alumnoHorario.OidEntrenador = _OIDEntrenador;
                    _myclub.SaveChanges();
                }

                //Registramos la reservacion
                ClubPersonalizadosAlumnosHorarios _reservacion = new ClubPersonalizadosAlumnosHorarios();

                // The member and offer ids come from the session copies of query values A and E
                // made on every load; a missing value becomes 0.
                _reservacion.OIDEntrenador = _OIDEntrenador;
                _reservacion.OIDAlumno = _OIDMiembro;
                _reservacion.OIDClub = _OIDClub;
                _reservacion.OIDHorarioEntrenador = _OIDHorarioEntrenador;
                _reservacion.OIDPersonalizado = _OIDPersonalizado;
                _reservacion.Fecha = _FechaSeleccionada;

                _myclub.ClubPersonalizadosAlumnosHorarios.Add(_reservacion);

                _myclub.SaveChanges();
            }

            //Reedireccionamos el link
            Response.Redirect(Request.RawUrl);
        }
        #endregion
    }
}
