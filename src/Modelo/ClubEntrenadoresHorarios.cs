/*
 * Describes one schedule slot of a trainer at a training centre: an int day, start and end times
 * as TimeSpan values, a training type, a description and a required active flag.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubEntrenadoresHorarios
    {
        public int Oid { get; set; }
        public int OidEntrenador { get; set; }
        public int OidCentroEntrenamiento { get; set; }
        public string TipoEntrenamiento { get; set; }
        public string Descripcion { get; set; }
        public int Dia { get; set; }
        public System.TimeSpan HoraInicio { get; set; }
        public System.TimeSpan HoraFinal { get; set; }
        public bool Activo { get; set; }
    }
}
