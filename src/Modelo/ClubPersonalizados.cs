/*
 * Defines a personalized training offer of a club: name, preparation type, session count,
 * instructions and objective, three separate decimal costs (general, academy, groups), and
 * automatic-charge, price-change and active flags.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubPersonalizados
    {
        public int Oid { get; set; }
        public Nullable<int> OidClub { get; set; }
        public string Nombre { get; set; }
        public string TipoPreparacion { get; set; }
        public Nullable<int> NumSesiones { get; set; }
        public string Instrucciones { get; set; }
        public string Objetivo { get; set; }
        /// <summary>
        /// The three costs are independent nullable values; nothing here picks which one applies to
        /// a student.
        /// </summary>
        public Nullable<decimal> CostoGeneral { get; set; }
        public Nullable<decimal> CostoAcademia { get; set; }
        public Nullable<decimal> CostoGrupos { get; set; }
        public Nullable<bool> CargoAutomativo { get; set; }
        public Nullable<bool> PermiteCambioPrecio { get; set; }
        public Nullable<bool> Activo { get; set; }
    }
}
