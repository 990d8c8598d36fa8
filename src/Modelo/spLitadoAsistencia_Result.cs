using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// An active student of a personal training, for the day's attendance.
    /// </summary>
    public partial class spLitadoAsistencia_Result
    {
        public int OIDAlumno { get; set; }
        public int OIDPersonalizado { get; set; }
    }
}
