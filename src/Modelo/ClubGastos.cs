/*
 * Records one club expense: links to club, user and expense type, a date, a folio number, a
 * description and a decimal amount, with every field but OIDGasto nullable.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubGastos
    {
        public int OIDGasto { get; set; }
        public Nullable<int> OIDClub { get; set; }
        public Nullable<int> OIDUsuario { get; set; }
        public Nullable<System.DateTime> FechaGasto { get; set; }
        public Nullable<int> Folio { get; set; }
        public string Descripcion { get; set; }
        public Nullable<int> OIDTipoGasto { get; set; }
        public Nullable<decimal> Importe { get; set; }
    }
}
