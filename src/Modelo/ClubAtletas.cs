/*
 * Athlete row with names, a discipline key, birth and entry dates, three nullable level numbers
 * with the last evaluation date, and an OIDEmpresa key. Every field except the key may be null.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class ClubAtletas
    {
        public int OIDClubAtletas { get; set; }
        public string Nombres { get; set; }
        public string Apellidos { get; set; }
        public Nullable<int> OIDDisciplina { get; set; }
        public Nullable<System.DateTime> FechaNacimiento { get; set; }
        public Nullable<System.DateTime> FechaIngreso { get; set; }
        public Nullable<int> NivelDeIngreso { get; set; }
        public Nullable<int> NivelDeseado { get; set; }
        public Nullable<int> NivelUltimaEvaluacion { get; set; }
        public Nullable<System.DateTime> NivelFechaUltimaEvaluacion { get; set; }
        public Nullable<int> OIDEmpresa { get; set; }
    }
}
