/*
 * Shows a trainer today's attendance list for the chosen training and saves who attended. On the
 * first load and on each dropdown change, CargarAsistencias reads today's rows for the session's
 * club and trainer. The first time in a day it calls GenerarAsistencias to create one unchecked
 * row per student, then reads the list again. MostrarAsistencias fetches a display row per student
 * through a stored procedure and binds the repeater. The save button writes each checkbox back to
 * its attendance row, using the id kept in the checkbox tooltip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sistema_web.Modelo;

namespace Sistema_web.Entrenamientos
{
    public partial class Asistencias : System.Web.UI.Page
    {
        /// <summary>
        /// Captured when the page object is built; Web Forms creates a new page per request, so
        /// this is always the current request's context.
        /// </summary>
        private HttpContext context = HttpContext.Current;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first GET keeps postbacks from rebinding the repeater, so the
            // save handler reads the boxes the user ticked.
            if (!IsPostBack) {
                CargarAsistencias();
            }

        }
        void CargarAsistencias()
        {
            // Convert.ToInt32 turns a missing session value into 0, so without a session the query
            // filters on club 0 and trainer 0 instead of failing.
            int _OIDClub = Convert.ToInt32(context.Session["OIDClub"]);
            int _OIDUsuario = Convert.ToInt32(context.Session["OIDEntrenador"]);
            // With an empty dropdown nothing is queried and the repeater keeps whatever it showed
            // before.
            if (ddlEntrenamientos.SelectedItem != null)
            {
                int _OIDPersonalizado = Convert.ToInt32(ddlEntrenamientos.SelectedItem.Value);
                using (MyClubEntities db = new MyClubEntities()) {

                    DateTime _Hoy = DateTime.Now;
                    // The date is compared by year, month and day, so a row stamped at any time
                    // today matches. The query stays deferred so it can be run again below.
                    IQueryable<ClubPersonalizadosAsistencias> _DelDia = db.ClubPersonalizadosAsistencias.Where(ss => ss.OIDClub == _OIDClub && ss.OIDEntrenadorUsuario == _OIDUsuario && ss.OIDPersonalizado == _OIDPersonalizado && ss.DiaAsistencia.Year == _Hoy.Year && ss.DiaAsistencia.Month == _Hoy.Month && ss.DiaAsistencia.Day == _Hoy.Day);
                    List<ClubPersonalizadosAsistencias> _TodasAsistencias = _DelDia.ToList();
                    if (_TodasAsistencias.Count == 0) {// La lista del dia se genera una sola vez y se lee de nuevo ya generada
                        GenerarAsistencias(_OIDPersonalizado,db);
                        // Running the same query again returns the rows just saved, now with their
                        // database ids.
                        _TodasAsistencias = _DelDia.ToList();
                    }
                    // MostrarAsistencias disposes the context it is given, so it must be the last
                    // use of db in this block.
                    MostrarAsistencias(_TodasAsistencias,db);
                }
                

            }
            
        }
        /// <summary>
        /// Asks spLitadoAsistencia which students belong to the training for this trainer and
        /// moment. It adds one row per student with Asistio false, stamped now. Each row is saved
        /// on its own. If a save fails partway, the earlier rows stay stored, and the next load
        /// finds a non-empty list and does not generate the rest.
        /// </summary>
        void GenerarAsistencias(int oIDPersonalizado,MyClubEntities _oContext )
        {
            int _OIDClub = Convert.ToInt32(context.Session["OIDClub"]);
            int _OIDUsuario = Convert.ToInt32(context.Session["OIDEntrenador"]);
            {
                MyClubEntities db = _oContext; // Prestado por quien llama, que lo sigue usando: no se libera aqui
                DateTime dt = System.DateTime.Now;
                List<spLitadoAsistencia_Result>_Asistencias = db.spLitadoAsistencia(oIDPersonalizado, _OIDUsuario, dt).ToList();
                foreach (spLitadoAsistencia_Result item in _Asistencias) {
                    ClubPersonalizadosAsistencias clubPersonalA = new ClubPersonalizadosAsistencias();
                    clubPersonalA.Asistio = false;
                    clubPersonalA.DiaAsistencia = DateTime.Now;
                    clubPersonalA.OIDAlumno = item.OIDAlumno;
                    clubPersonalA.OIDClub = _OIDClub;
                    clubPersonalA.OIDEntrenadorUsuario = _OIDUsuario;
                    clubPersonalA.OIDPersonalizado = item.OIDPersonalizado;
                    db.ClubPersonalizadosAsistencias.Add(clubPersonalA);
                    db.SaveChanges();

                }

            }
        }
        /// <summary>
        /// For each generated row it calls spAsistenciasListado with the student, club, trainer,
        /// training and today's year, month and day. It keeps the first result. When the procedure
        /// returns nothing, FirstOrDefault adds a null entry, so the repeater still gets one item
        /// per student.
        /// </summary>
        void MostrarAsistencias(List<ClubPersonalizadosAsistencias> oAlumnos,MyClubEntities _oContext)
        {
            int _OIDClub = Convert.ToInt32(context.Session["OIDClub"]);
            int _OIDUsuario = Convert.ToInt32(context.Session["OIDEntrenador"]);
            // Read from the dropdown again. It matches the caller's id because both read the same
            // selected item in one request.
            int _OIDPersonalizado = Convert.ToInt32(ddlEntrenamientos.SelectedItem.Value);
       
            List<spAsistenciasListado_Result> _Asistencias = new List<spAsistenciasListado_Result>();

            // The using disposes the borrowed context when the loop ends; the caller only disposes
            // it again after this returns.
            using (MyClubEntities db = _oContext)
            {
                for (int i = 0; i < oAlumnos.Count; i++) {
                    int _OIDAlumno = oAlumnos[i].OIDAlumno;
                    spAsistenciasListado_Result _Asistencia = db.spAsistenciasListado(_OIDAlumno, _OIDClub, _OIDUsuario, _OIDPersonalizado, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).FirstOrDefault();
                    _Asistencias.Add(_Asistencia);
               
                }
                

            }
            
            repeatAsistencias.DataSource = _Asistencias;
            repeatAsistencias.DataBind();
          


        }

        /// <summary>
        /// Each repeater item gets its own context and save, so one row's failure leaves the rows
        /// before it already updated.
        /// </summary>
        protected void btnGuardarAsistencias_Click(object sender, EventArgs e)
        {
            int _OIDPersonalizado = Convert.ToInt32(ddlEntrenamientos.SelectedItem.Value);
            foreach (RepeaterItem item in repeatAsistencias.Items) {
                using (MyClubEntities db = new MyClubEntities()) {
                    CheckBox chkAsistencia = ((CheckBox)item.FindControl("chkAsistenciaHoy"));
                    string _OIDAsistencia = chkAsistencia.ToolTip;// Aqui esta el OIDAsistencia en el tooltip
                    // Convert.ToInt32 throws on an empty or non-numeric tooltip and returns 0 for
                    // null, which matches no row.
                    int _IDAsistencia = Convert.ToInt32(_OIDAsistencia);
                    ClubPersonalizadosAsistencias clubAsistencia = db.ClubPersonalizadosAsistencias.FirstOrDefault(ss => ss.OIDAsistencia == _IDAsistencia);
                    // A row that no longer exists is skipped silently.
                    if (clubAsistencia!= null) {
                        clubAsistencia.Asistio = chkAsistencia.Checked;
                        db.SaveChanges();
                    }
                    
                   
                }

            }


        }

        protected void ddlEntrenamientos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads, and generates if needed, the list for the newly selected training.
            CargarAsistencias();
        }
    }
}
