/*
 * Data holder for one club, read by Pago.aspx.cs through MyClubEntities.ClubClubs to show its
 * logo. It groups membership and discount terms, address keys, contact data, the OIDTema theme
 * key, the EsMatriz flag, Pagina, and the deactivation and suspension state with their dates and
 * reasons.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class ClubClubs
    {
        public int OidClub { get; set; }
        public string Nombre { get; set; }
        public Nullable<int> OidDisciplina { get; set; }
        public Nullable<System.DateTime> FechaIngreso { get; set; }
        public Nullable<int> TipoMembresia { get; set; }
        public Nullable<System.DateTime> VigenciaMembresia { get; set; }
        /// <summary>
        /// Each discount percentage is a nullable decimal paired with its own validity date;
        /// nothing here relates a percentage to its date.
        /// </summary>
        public Nullable<decimal> DescuentoCuotaPorcentaje { get; set; }
        public Nullable<System.DateTime> VigenciaDescuentoCuota { get; set; }
        public Nullable<decimal> DescuentoAlumnoPorcentaje { get; set; }
        public Nullable<System.DateTime> VigenciaDescuentoAlumno { get; set; }
        /// <summary>
        /// When this is null, Pago.aspx.cs shows a default image instead of converting these bytes.
        /// </summary>
        public byte[] LogoTipo { get; set; }
        public string Domicilio { get; set; }
        public Nullable<int> OIDColonia { get; set; }
        public Nullable<int> OIDMunicipio { get; set; }
        public Nullable<int> OIDEntidadFederativa { get; set; }
        public Nullable<int> CP { get; set; }
        public string Responsable { get; set; }
        public string TelFijo { get; set; }
        public string TelMovil { get; set; }
        public string CorreoElectronico { get; set; }
        public Nullable<int> OIDTema { get; set; }
        public Nullable<bool> EsMatriz { get; set; }
        public string Pagina { get; set; }
        public Nullable<bool> Baja { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public string MotivoBaja { get; set; }
        public Nullable<bool> Suspendido { get; set; }
        public Nullable<System.DateTime> SuspendidoFecha { get; set; }
        public string SuspendidoMotivo { get; set; }
        public string CodigoClub { get; set; }
        public string Guid { get; set; }
    }
}
