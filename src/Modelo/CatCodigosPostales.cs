/*
 * Data holder for one postal-code row: a numeric CP, settlement name and type, and entity and
 * municipality keys. Only idCP, a long, is non-nullable.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class CatCodigosPostales
    {
        public long idCP { get; set; }
        public Nullable<int> CP { get; set; }
        public string Asentamiento { get; set; }
        public string TipoAsentamiento { get; set; }
        public Nullable<int> ClaveEntidad { get; set; }
        public Nullable<int> ClaveMunicipio { get; set; }
        public Nullable<int> id_asenta_cpcons { get; set; }
    }
}
