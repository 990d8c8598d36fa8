/*
 * Municipality row keyed by a long idMunicipio, with nullable int entity and municipality keys.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class CatMunicipios
    {
        public long idMunicipio { get; set; }
        public Nullable<int> ClaveEntidad { get; set; }
        public Nullable<int> ClaveMunicipio { get; set; }
        public string Municipio { get; set; }
    }
}
