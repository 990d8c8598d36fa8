/*
 * Data holder for one student of a club, read by the payment page through
 * MyClubEntities.ClubAlumnos. It bundles identity, contact and tutor details, level keys, status
 * flags and several document images or PDFs stored as byte arrays. Besides the key, only OidClub
 * and FechaNacimiento are non-nullable; the rest accept null.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class ClubAlumnos
    {
        /// <summary>
        /// Key matched against the session OIDAlumno in Pago.aspx.cs.
        /// </summary>
        public int OIDAlumnos { get; set; }
        /// <summary>
        /// Non-nullable club key, so each student row names exactly one club.
        /// </summary>
        public int OidClub { get; set; }
        public Nullable<int> OidUsuario { get; set; }
        public string Guid { get; set; }
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public string NIP { get; set; }
        public Nullable<int> OidDisciplina { get; set; }
        /// <summary>
        /// Non-nullable DateTime: a row with no birth date set gets DateTime's default value, not
        /// null.
        /// </summary>
        public System.DateTime FechaNacimiento { get; set; }
        public byte[] ImagenActaNacimiento { get; set; }
        public byte[] PDFActaNacimiento { get; set; }
        public string CURP { get; set; }
        public byte[] PDFCURP { get; set; }
        public byte[] ImagenCURP { get; set; }
        public Nullable<System.DateTime> FechaIngreso { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public Nullable<int> OidNivelDeIngreso { get; set; }
        public Nullable<int> OidNivelDeseado { get; set; }
        public Nullable<int> OidNivelUltimaEvaluacion { get; set; }
        public Nullable<System.DateTime> FechaUltimaEvaluacion { get; set; }
        /// <summary>
        /// Pago.aspx.cs calls Trim on this and on Nombre, so both must be non-null for a student
        /// who pays.
        /// </summary>
        public string CorreoElectronico { get; set; }
        public string TelFijo { get; set; }
        public string TelMovil { get; set; }
        public string InstitucionEdicativa { get; set; }
        public string InstitucionTelefono { get; set; }
        public string InstitucionEntrenador { get; set; }
        public string TutorNombre { get; set; }
        public string TutorTelFijo { get; set; }
        public string TutorTelMovil { get; set; }
        public string TutorCorreoElectronico { get; set; }
        public string ComentariosTutor { get; set; }
        public string AnotacionesDisciplinaClub { get; set; }
        public string AnotacionesGeneralesClub { get; set; }
        public Nullable<int> OIDTipoAlumno { get; set; }
        /// <summary>
        /// Activo and Suspendido are separate nullable flags; nothing here keeps them consistent
        /// with each other or with FechaSuspendido.
        /// </summary>
        public Nullable<bool> Activo { get; set; }
        public Nullable<bool> Suspendido { get; set; }
        public Nullable<System.DateTime> FechaSuspendido { get; set; }
        public string MotivoSuspendido { get; set; }
        public byte[] INETutor { get; set; }
        public byte[] INETutorPDF { get; set; }
        public string TipoServicioMedico { get; set; }
        public string PolizaServicioMedico { get; set; }
        public Nullable<int> TipoDisciplina { get; set; }
        public Nullable<int> TipoPersonalizado { get; set; }
        public byte[] FotoAlumno { get; set; }
        public byte[] PDFAlumno { get; set; }
        public byte[] IdentificacionAlumno { get; set; }
        public byte[] PDFIdentificacionAlumno { get; set; }
        public Nullable<int> CodigoExterno { get; set; }
        public Nullable<System.DateTime> FechaUltEstadoCuenta { get; set; }
        public Nullable<int> Sexo { get; set; }
    }
}
