using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// A staff user of a club; the password is stored in its Base64 form.
    /// </summary>
    public partial class OpeUsuarios
    {
        public int OIDUsuario { get; set; }
        public Nullable<int> OIDEmpresa { get; set; }
        public Nullable<int> OIDRol { get; set; }
        public string Nombre { get; set; }
        public string ApePaterno { get; set; }
        public string ApeMaterno { get; set; }
        public string Correo { get; set; }
        public string Telefono { get; set; }
        public string Password { get; set; }
        public Nullable<System.DateTime> FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaRenovacon { get; set; }
        public Nullable<bool> Activo { get; set; }
    }
}
