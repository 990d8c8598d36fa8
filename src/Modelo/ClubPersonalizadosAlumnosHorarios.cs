/*
 * Books one dated personalized session for a student, tying club, personalized offer, trainer and
 * one trainer schedule slot together by required integer ids.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Sistema_web.Modelo
{
    public class ClubPersonalizadosAlumnosHorarios
    {
        public int OIDPersonalizadoHorario { get; set; }
        public int OIDClub { get; set; }
        public int OIDPersonalizado { get; set; }
        public int OIDEntrenador { get; set; }
        public int OIDHorarioEntrenador { get; set; }
        public int OIDAlumno { get; set; }
        public System.DateTime Fecha { get; set; }
    }
}
