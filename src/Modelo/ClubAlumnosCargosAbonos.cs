/*
 * Data holder for one charge or payment movement of a student in a club. Pago.aspx.cs reads the
 * highest Folio across all rows to number the next payment reference.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class ClubAlumnosCargosAbonos
    {
        public int OIDCargoAbono { get; set; }
        public Nullable<int> OIDClub { get; set; }
        public Nullable<int> OIDAlumno { get; set; }
        public Nullable<int> Folio { get; set; }
        public string TipoMovimiento { get; set; }
        public string TipoCargo { get; set; }
        /// <summary>
        /// Fecha is required, while FechaRegistro may be null.
        /// </summary>
        public System.DateTime Fecha { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public string Concepto { get; set; }
        public Nullable<decimal> Importe { get; set; }
        public string Origen { get; set; }
        public string Referencia { get; set; }
        public Nullable<bool> PagoVerificado { get; set; }
        public string Usuario { get; set; }
        public string Archivo { get; set; }
        public Nullable<int> CodigoExterno { get; set; }
    }
}
