/*
 * Concept row for charges or payments, with a nullable club key, a type string and an active flag.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class ClubAlumnosCargosAbonosConcepto
    {
        public int Oid { get; set; }
        public Nullable<int> OidCLub { get; set; }
        public string Descripcion { get; set; }
        public string Tipo { get; set; }
        public Nullable<bool> Activo { get; set; }
    }
}
