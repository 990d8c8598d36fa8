/*
 * Links a student to a membership plan within a club and follows that enrolment over time:
 * registration and start dates, last charge and last attendance, an authorized discount with the
 * user who set it, and separate suspension and baja groups.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubMembresiasAlumnos
    {
        public int Oid { get; set; }
        public Nullable<int> OidClub { get; set; }
        public Nullable<int> OidAlumno { get; set; }
        public Nullable<int> OidMembresia { get; set; }
        public Nullable<int> NumeroControlAsistencia { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public Nullable<System.DateTime> FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaUltimoCargo { get; set; }
        public Nullable<System.DateTime> FechaUltimaAsistencia { get; set; }
        public Nullable<bool> Activo { get; set; }
        public Nullable<decimal> MontoDescuentoAutorizado { get; set; }
        public Nullable<int> UsuarioDescuento { get; set; }
        /// <summary>
        /// The suspension fields and the baja fields below are stored on their own; the class does
        /// not tie a flag to its date, user id or reason, so code that sets one must set the rest.
        /// </summary>
        public Nullable<bool> Suspendido { get; set; }
        public Nullable<System.DateTime> FechaSuspension { get; set; }
        public Nullable<int> UsuarioSuspension { get; set; }
        public string MotivoSuspension { get; set; }
        public Nullable<bool> Baja { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<int> UsuarioBaja { get; set; }
        public string MotivoBaja { get; set; }
    }
}
