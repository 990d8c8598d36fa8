/*
 * Payment-frequency row with an int key and three free-text fields, all of them strings.
 */
namespace Sistema_web.Modelo
{
    public partial class CatFrecuenciasPago
    {
        public int Oid { get; set; }
        public string Descripcion { get; set; }
        public string FrecuenciaPago { get; set; }
        public string DescripcionFrecuencia { get; set; }

    }
}
