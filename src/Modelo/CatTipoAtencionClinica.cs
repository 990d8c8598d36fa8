/*
 * Clinical-care type row with four nullable flags, each true, false or null; readers must choose
 * how null counts.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class CatTipoAtencionClinica
    {
        public int Oid { get; set; }
        public string Descripcion { get; set; }
        public Nullable<bool> Seguimiento { get; set; }
        public Nullable<bool> Tratamiento { get; set; }
        public Nullable<bool> Quirurgico { get; set; }
        public Nullable<bool> Activo { get; set; }
    }
}
