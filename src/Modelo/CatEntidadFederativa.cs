/*
 * Federal entity row; ClaveEntidad is a string here but a nullable int in CatMunicipios.
 */
namespace Sistema_web.Modelo
{
    public partial class CatEntidadFederativa
    {
        public int IdEntidadFederativa { get; set; }
        public string ClaveEntidad { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
    }
}
