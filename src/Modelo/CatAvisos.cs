/*
 * Data holder for one notice: creator and destination user ids, a title, message, creation time,
 * link and GUID string. Every field except idAvisos may hold null.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class CatAvisos
    {
        public int idAvisos { get; set; }
        public Nullable<bool> Estado { get; set; }
        public Nullable<int> OIDUsuarioCreacion { get; set; }
        public Nullable<int> OIDUsuarioDestino { get; set; }
        public string Titulo { get; set; }
        public string Mensaje { get; set; }
        public Nullable<System.DateTime> FechaCreacion { get; set; }
        public string Link { get; set; }
        public string GuidAviso { get; set; }
    }
}
