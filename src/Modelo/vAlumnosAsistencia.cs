using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// A student's attendance as listed for a personal training.
    /// </summary>
    public partial class vAlumnosAsistencia
    {
        public int OIDAsistencia { get; set; }
        public Nullable<int> OIDAlumno { get; set; }
        public string Nombre { get; set; }
        public Nullable<System.DateTime> DiaAsistencia { get; set; }
        public Nullable<bool> Asistio { get; set; }
    }
}
