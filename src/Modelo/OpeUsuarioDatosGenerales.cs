using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// General data of a staff user.
    /// </summary>
    public partial class OpeUsuarioDatosGenerales
    {
        public int OIDUsuario { get; set; }
        public string Nombre { get; set; }
        public string Correo { get; set; }
        public string Telefono { get; set; }
    }
}
