using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// A plan offered to clubs at registration.
    /// </summary>
    public partial class OpeMembresias
    {
        public int Oid { get; set; }
        public string Descripcion { get; set; }
        public Nullable<int> VigenciaDias { get; set; }
        public Nullable<decimal> DescuentoAlumnoPorcentaje { get; set; }
        public Nullable<decimal> DescuentoCuotaPorcentaje { get; set; }
    }
}
