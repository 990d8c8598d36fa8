/*
 * Holds a sports event with its name, an optional date and an image stored as raw bytes.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubEventoDeportivo
    {
        public int OIDEventoDeportivo { get; set; }
        public string NombreEvento { get; set; }
        public Nullable<System.DateTime> FechaEvento { get; set; }
        public byte[] Imagen { get; set; }
    }
}
