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
        private HttpContext context = HttpContext.Current;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) {
                CargarAsistencias();
            }

        }
        void CargarAsistencias()
        {
            int _OIDClub = Convert.ToInt32(context.Session["OIDClub"]);
            int _OIDUsuario = Convert.ToInt32(context.Session["OIDEntrenador"]);
            if (ddlEntremientos.SelectedItem != null)
            {
                int _OIDPersonalizado = Convert.ToInt32(ddlEntremientos.SelectedItem.Value);
                using (MyClubEntities context = new MyClubEntities()) {

                    ClubPersonalizadosEntrenadores clubPersona = context.ClubPersonalizadosEntrenadores.FirstOrDefault(ss => ss.OIDEntrenador == _OIDUsuario);

                    DateTime _Hoy = DateTime.Now;
                    IQueryable<ClubPersonalizadosAsistencias> _DelDia = context.ClubPersonalizadosAsistencias.Where(ss => ss.OIDClub == _OIDClub && ss.OIDEntrenadorUsuario == _OIDUsuario && ss.OIDPersonalizado == _OIDPersonalizado && ss.DiaAsistencia.Year == _Hoy.Year && ss.DiaAsistencia.Month == _Hoy.Month && ss.DiaAsistencia.Day == _Hoy.Day);
                    List<ClubPersonalizadosAsistencias> _TodasAsistencias = _DelDia.ToList();
                    if (_TodasAsistencias.Count == 0) {// La lista del dia se genera una sola vez y se lee de nuevo ya generada
                        GenerarAsistencias(_OIDPersonalizado,context);
                        _TodasAsistencias = _DelDia.ToList();
                    }
                    MostrarAsistencias(_TodasAsistencias,context);
                }
                

            }
            
        }
        void GenerarAsistencias(int oIDPersonalizado,MyClubEntities _oContext )
        {
            int _OIDClub = Convert.ToInt32(context.Session["OIDClub"]);
            int _OIDUsuario = Convert.ToInt32(context.Session["OIDEntrenador"]);
            {
                MyClubEntities context = _oContext; // Prestado por quien llama, que lo sigue usando: no se libera aqui
                DateTime dt = System.DateTime.Now;
                List<spLitadoAsistencia_Result>_Asistencias = context.spLitadoAsistencia(oIDPersonalizado, _OIDUsuario, dt).ToList();
                foreach (spLitadoAsistencia_Result item in _Asistencias) {
                    ClubPersonalizadosAsistencias clubPersonalA = new ClubPersonalizadosAsistencias();
                    clubPersonalA.Asistio = false;
                    clubPersonalA.DiaAsistencia = DateTime.Now;
                    clubPersonalA.OIDAlumno = item.OIDAlumno;
                    clubPersonalA.OIDClub = _OIDClub;
                    clubPersonalA.OIDEntrenadorUsuario = _OIDUsuario;
                    clubPersonalA.OIDPersonalizado = item.OIDPersonalizado;
                    context.ClubPersonalizadosAsistencias.Add(clubPersonalA);
                    context.SaveChanges();

                }

            }
        }
        void MostrarAsistencias(List<ClubPersonalizadosAsistencias> oAlumnos,MyClubEntities _oContext)
        {
            int _OIDClub = Convert.ToInt32(context.Session["OIDClub"]);
            int _OIDUsuario = Convert.ToInt32(context.Session["OIDEntrenador"]);
            int _OIDPersonalizado = Convert.ToInt32(ddlEntremientos.SelectedItem.Value);
       
            List<spAsistenciasListado_Result> _Asistencias = new List<spAsistenciasListado_Result>();

            using (MyClubEntities context = _oContext)
            {
                for (int i = 0; i < oAlumnos.Count; i++) {
                    int _OIDAlumno = 0;
                    _OIDAlumno = oAlumnos[i].OIDAlumno;
                    spAsistenciasListado_Result _Asistencia = context.spAsistenciasListado(_OIDAlumno, _OIDClub, _OIDUsuario, _OIDPersonalizado, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).FirstOrDefault();
                    _Asistencias.Add(_Asistencia);
               
                }
                

            }
            
            repeatAsistencias.DataSource = _Asistencias;
            repeatAsistencias.DataBind();
          


        }

        protected void btnGuardarAsietencias_Click(object sender, EventArgs e)
        {
            int _OIDClub = Convert.ToInt32(context.Session["OIDClub"]);
            int _OIDUsuario = Convert.ToInt32(context.Session["OIDEntrenador"]);
            int _OIDPersonalizado = Convert.ToInt32(ddlEntremientos.SelectedItem.Value);
            foreach (RepeaterItem item in repeatAsistencias.Items) {
                using (MyClubEntities context = new MyClubEntities()) {
                    CheckBox chkAsistencia = ((CheckBox)item.FindControl("chkAsistenciaHoy"));
                    bool _Asistencia = chkAsistencia.Checked;//Aqui esta el checkbox el estatus
                    string _OIDAsistencia = chkAsistencia.ToolTip;// Aqui esta el OIDAsistencia en el tooltip
                    int _OIDAlumno = Convert.ToInt32(_OIDAsistencia);
                    ClubPersonalizadosAsistencias clubAsistencia = context.ClubPersonalizadosAsistencias.FirstOrDefault(ss => ss.OIDAsistencia == _OIDAlumno);
                    if (clubAsistencia!= null) {
                        clubAsistencia.Asistio = chkAsistencia.Checked;
                        context.SaveChanges();
                    }
                    
                   
                }

            }


        }

        protected void ddlEntremientos_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarAsistencias();
        }
    }
}
