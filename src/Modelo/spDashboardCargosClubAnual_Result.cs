using System;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// Result of spDashboardCargosClubAnual (no caller reads its columns).
    /// </summary>
    public partial class spDashboardCargosClubAnual_Result
    {
    }
}
