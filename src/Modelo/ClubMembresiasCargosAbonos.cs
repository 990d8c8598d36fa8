/*
 * Records one charge or payment movement on a student membership, with its kind in TipoMovimiento,
 * dates, concept text or concept id, a decimal amount, origin, reference, optional image bytes, a
 * verified flag and the user as text.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubMembresiasCargosAbonos
    {
        public int Oid { get; set; }
        public Nullable<int> OidClub { get; set; }
        /// <summary>
        /// OidMembresiaAlumno is required, unlike the nullable club id above.
        /// </summary>
        public int OidMembresiaAlumno { get; set; }
        public string TipoMovimiento { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public string Concepto { get; set; }
        public Nullable<decimal> Importe { get; set; }
        public string Origen { get; set; }
        public string Referencia { get; set; }
        public byte[] Imagen { get; set; }
        public Nullable<bool> PagoVerificado { get; set; }
        public string Usuario { get; set; }
        public Nullable<int> OidConcepto { get; set; }
    }
}
