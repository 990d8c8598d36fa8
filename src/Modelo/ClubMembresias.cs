/*
 * Defines a club membership plan: description, decimal cost, payment frequency code,
 * automatic-charge and price-change flags and an external code, with every field but Oid nullable.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubMembresias
    {
        public int Oid { get; set; }
        public Nullable<int> OidClub { get; set; }
        public string Descripcion { get; set; }
        public Nullable<decimal> Costo { get; set; }
        public Nullable<int> FrecuenciaPago { get; set; }
        public Nullable<bool> CargoAutomatico { get; set; }
        public Nullable<bool> PermiteCambioPrecio { get; set; }
        public Nullable<int> CodigoExterno { get; set; }
    }
}
