/*
 * Links a student to a personalized offer within a club and, optionally, a trainer, following the
 * enrolment the same way as a membership enrolment: registration, start, last charge and last
 * attendance dates, an authorized discount, and suspension and baja groups with date, user and
 * reason.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sistema_web.Modelo
{
    public class ClubPersonalizadosAlumnos
    {
        public int Oid { get; set; }
        public Nullable<int> OidClub { get; set; }
        public Nullable<int> OidAlumno { get; set; }
        public Nullable<int> OidPersonalizado { get; set; }
        public Nullable<int> NumeroControlAsistencua { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public Nullable<System.DateTime> FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaUltimoCargo { get; set; }
        public Nullable<System.DateTime> FechaUltimaAsistencia { get; set; }
        public Nullable<bool> Activo { get; set; }
        public Nullable<decimal> MontoDescuentoAutorizado { get; set; }
        public Nullable<int> UsuarioDescuento { get; set; }
        public Nullable<bool> Suspendido { get; set; }
        public Nullable<System.DateTime> FechaSuspension { get; set; }
        public Nullable<bool> UsuarioSuspension { get; set; }
        public string MotivoSuspension { get; set; }
        public Nullable<bool> Baja { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<int> UsuarioBaja { get; set; }
        public string MotivoBaja { get; set; }
        /// <summary>
        /// OidEntrenador is nullable, so an enrolment can exist with no trainer assigned.
        /// </summary>
        public Nullable<int> OidEntrenador { get; set; }
    }
}
