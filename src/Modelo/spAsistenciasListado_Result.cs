using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// A student's attendance row of the day.
    /// </summary>
    public partial class spAsistenciasListado_Result
    {
        public int OIDAsistencia { get; set; }
        public int OIDAlumno { get; set; }
        public string Nombre { get; set; }
        public bool Asistio { get; set; }
    }
}
