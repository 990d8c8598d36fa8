/*
 * Holds one trainer record: contact data, attendance control number, NIP, joining and registration
 * dates, active and instructor-type flags, a photo as raw bytes, a bio and a password string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Sistema_web.Modelo
{
    public class ClubEntrenadores
    {
        public int Oid { get; set; }
        /// <summary>
        /// Unlike the nullable club links elsewhere in this model, OidCLub is a plain int, so a new
        /// object holds 0 until it is set.
        /// </summary>
        public int OidCLub { get; set; }
        public string Nombre { get; set; }
        public string TelMovil { get; set; }
        public string CorreoElectronico { get; set; }
        public Nullable<int> NumeroControlAsistencia { get; set; }
        public Nullable<int> NIP { get; set; }
        public Nullable<System.DateTime> FechaIngreso { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public Nullable<bool> Activo { get; set; }
        public Nullable<bool> InstructorDeAcademia { get; set; }
        public Nullable<bool> InstructorDePersonalizado { get; set; }
        /// <summary>
        /// Fotografia keeps the whole image as a byte array and is null when none is set.
        /// </summary>
        public byte[] Fotografia { get; set; }
        public string Reseña { get; set; }
        public string Password { get; set; }
    }
}
