using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// A municipality of a state.
    /// </summary>
    public partial class spListadoMunicipiosCP_Result
    {
        public int idMunicipio { get; set; }
        public string Municipio { get; set; }
    }
}
