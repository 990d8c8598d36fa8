/*
 * Discipline row with key OIDDiciplinas, a name and a nullable status flag.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class CatDisciplinas
    {
        public int OIDDiciplinas { get; set; }
        public string Nombre { get; set; }
        public Nullable<bool> Estatus { get; set; }
    }
}
