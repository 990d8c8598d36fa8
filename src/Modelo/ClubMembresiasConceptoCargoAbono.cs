/*
 * Catalogue entry for charge and payment concepts of a club, with description, a type string and
 * an active flag.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubMembresiasConceptoCargoAbono
    {
        public int Oid { get; set; }
        public Nullable<int> OidCLub { get; set; }
        public string Descripcion { get; set; }
        public string Tipo { get; set; }
        public Nullable<bool> Activo { get; set; }
    }
}
