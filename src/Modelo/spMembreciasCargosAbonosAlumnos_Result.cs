using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// A student's balance: charges less payments.
    /// </summary>
    public partial class spMembreciasCargosAbonosAlumnos_Result
    {
        public Nullable<decimal> Importe { get; set; }
    }
}
