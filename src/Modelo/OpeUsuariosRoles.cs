using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// A role of a club's users and what it may see.
    /// </summary>
    public partial class OpeUsuariosRoles
    {
        public int idRol { get; set; }
        public Nullable<int> OIDEmpresa { get; set; }
        public string Descripcion { get; set; }
        public Nullable<bool> VerDashboardEstudiante { get; set; }
        public Nullable<bool> VerDashboardCompleto { get; set; }
        public Nullable<bool> VerEmpresas { get; set; }
    }
}
