/*
 * Sports-event type row with six nullable flags, official plus municipal through international.
 * Nothing here stops several scope flags from being true at once.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class CatTipoEventoDeportivo
    {
        public int Oid { get; set; }
        public string Descripcion { get; set; }
        public Nullable<bool> EventoOficial { get; set; }
        public Nullable<bool> EventoMunicipal { get; set; }
        public Nullable<bool> EventoEstatal { get; set; }
        public Nullable<bool> EventoRegional { get; set; }
        public Nullable<bool> EventoNacional { get; set; }
        public Nullable<bool> EventoInternacional { get; set; }
    }
}
