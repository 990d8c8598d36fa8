using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// A trainer assigned to a personal training.
    /// </summary>
    public partial class spEntrenadoresPersonalizados_Result
    {
        public int Oid { get; set; }
        public string Nombre { get; set; }
    }
}
