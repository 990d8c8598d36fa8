/*
 * Student-type row: int key OIDTipoAlumno and a text description.
 */
namespace Sistema_web.Modelo
{
    public partial class CatTipoAlumno
    {
        public int OIDTipoAlumno { get; set; }
        public string Descripcion { get; set; }
    }
}
