/*
 * Level row within a discipline: a nullable discipline key and numeric level, a description and a
 * nullable active flag.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class CatDisciplinasNiveles
    {
        public int Oid { get; set; }
        public Nullable<int> OidDisciplina { get; set; }
        public string Descripcion { get; set; }
        public Nullable<int> Nivel { get; set; }
        public Nullable<bool> Activo { get; set; }
    }
}
