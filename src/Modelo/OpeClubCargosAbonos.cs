/*
 * Records a charge or payment movement on a club's own membership (OidMembresiaClub) with kind,
 * dates, concept, decimal amount, origin, reference, verified flag and user text; proof may be
 * kept as image bytes, PDF bytes or an Archivo string.
 */
using System;

namespace Sistema_web.Modelo
{
    public class OpeClubCargosAbonos
    {
        public int Oid { get; set; }
        public Nullable<int> OidClub { get; set; }
        public int OidMembresiaClub { get; set; }
        public string TipoMovimiento { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public string Concepto { get; set; }
        public Nullable<decimal> Importe { get; set; }
        public string Origen { get; set; }
        public string Referencia { get; set; }
        public byte[] Imagen { get; set; }
        public byte[] PDF { get; set; }
        public string Archivo { get; set; }
        public Nullable<bool> PagoVerificado { get; set; }
        public string Usuario { get; set; }
    }
}
