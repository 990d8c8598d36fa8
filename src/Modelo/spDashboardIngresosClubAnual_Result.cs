using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// Result of spDashboardIngresosClubAnual (no caller reads its columns).
    /// </summary>
    public partial class spDashboardIngresosClubAnual_Result
    {
    }
}
