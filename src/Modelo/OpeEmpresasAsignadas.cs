/*
 * Pairs the company in OIDEmpresaNodriza with an assigned company id, plus a required creation
 * timestamp.
 */
using System;

namespace Sistema_web.Modelo
{
    public class OpeEmpresasAsignadas
    {
        public int OIDAsignacion { get; set; }
        public int OIDEmpresaNodriza { get; set; }
        public int OIDEmpresaAsignada { get; set; }
        public System.DateTime FechaCreacion { get; set; }
    }
}
