/*
 * Holds one queued mail as plain settable fields: sender, recipients, copy, subject, body with its
 * HTML flag, priority, type, platform and the user who created it.
 */
using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// A mail waiting in the queue that another program sends.
    /// </summary>
    public partial class OPEWatchEnvios
    {
        public int OIDEnvio { get; set; }
        /// <summary>
        /// Date and HTML flag are nullable, so a row may leave them unset.
        /// </summary>
        public Nullable<System.DateTime> Fecha { get; set; }
        public string Tipo { get; set; }
        public string Plataforma { get; set; }
        public string Asunto { get; set; }
        public string De { get; set; }
        public string Para { get; set; }
        public string CC { get; set; }
        public string Prioridad { get; set; }
        public string Mensaje { get; set; }
        public Nullable<bool> Html { get; set; }
        public string UsuarioQueGenera { get; set; }
    }
}
