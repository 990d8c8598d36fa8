using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// Result of spDashboardAlumnosAnio (no caller reads its columns).
    /// </summary>
    public partial class spDashboardAlumnosAnio_Result
    {
    }
}
