/*
 * Records a charge or payment movement on a personalized enrolment (kind, dates, concept, decimal
 * amount, verified flag), a slimmer form of the membership movement without origin, reference or
 * image.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sistema_web.Modelo
{
    public class ClubPersonalizadosCargosAbonos
    {
        public int Oid { get; set; }
        public Nullable<int> OidClub { get; set; }
        public int OidPersonalizadoAlumno { get; set; }
        public string TipoMovimiento { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public string Concepto { get; set; }
        public Nullable<decimal> Importe { get; set; }
        public Nullable<bool> PagoVerificado { get; set; }
    }
}
