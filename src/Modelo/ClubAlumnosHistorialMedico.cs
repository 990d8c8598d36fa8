/*
 * One medical-history entry of a student: clinical-care type key, date, description, diagnosis,
 * center, attending doctor and a free-text status; only the key is non-nullable.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class ClubAlumnosHistorialMedico
    {
        public int OIOHistorialMedico { get; set; }
        public Nullable<int> OidAlumno { get; set; }
        public Nullable<int> OidTipoAtencionClinica { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public string Descripcion { get; set; }
        public string ResultadoDiagnostico { get; set; }
        public string CentroMedico { get; set; }
        public string MedicoQueAtendio { get; set; }
        public string Estatus { get; set; }
    }
}
