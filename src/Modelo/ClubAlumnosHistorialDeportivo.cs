/*
 * One sports-history entry of a student: event type key, description, coaches, date, results and
 * comments, with every field except the key nullable.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class ClubAlumnosHistorialDeportivo
    {
        public int OIOHistorialDeportivo { get; set; }
        public Nullable<int> OidAlumno { get; set; }
        public Nullable<int> OidTipoEvento { get; set; }
        public string Descripcion { get; set; }
        public string Entrenadores { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public string Resultados { get; set; }
        public string Comentarios { get; set; }
    }
}
