/*
 * Stores a query record for a student in a club, with a from and to date range, a creation date
 * and a code string.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubRegistroConsultas
    {
        public int OIDConsulta { get; set; }
        public Nullable<int> OIDClub { get; set; }
        public Nullable<int> OIDAlumno { get; set; }
        public Nullable<System.DateTime> FechaDesde { get; set; }
        public Nullable<System.DateTime> FechaHasta { get; set; }
        public Nullable<System.DateTime> FechaCreacion { get; set; }
        public string Codigo { get; set; }
    }
}
