/*
 * Records whether a student attended a personalized session on a given day, with required ids of
 * club, personalized offer and trainer user.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubPersonalizadosAsistencias
    {
        public int OIDAsistencia { get; set; }
        public System.DateTime DiaAsistencia { get; set; }
        public bool Asistio { get; set; }
        public int OIDAlumno { get; set; }
        public int OIDClub { get; set; }
        public int OIDPersonalizado { get; set; }
        public int OIDEntrenadorUsuario { get; set; }
    }
}
