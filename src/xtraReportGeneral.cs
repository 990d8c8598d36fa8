/*
 * Builds a single header band holding the club name, the period label and a two-column summary
 * table, all filled while the constructor runs. The month is turned into a range from its first
 * day up to the first day of the next month. One database context is opened for all the queries.
 * The figures are then added as table rows in a fixed order.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.UI;
using Sistema_web.Modelo;

/// <summary>
/// General report of a club for one month: its students, the charges and payments of its
/// students in the month, its expenses in the month, and the resulting balance.
/// </summary>
public class xtraReportGeneral : XtraReport
{
    private ReportHeaderBand ReportHeader = new ReportHeaderBand();
    private XRLabel lblNombreClub = new XRLabel();
    private XRLabel lblPeriodo = new XRLabel();
    private XRTable tblResumen = new XRTable();

    public xtraReportGeneral(int _OIDEmpresa, int _Mes, int _Anio)
    {
        ReportHeader.Controls.AddRange(new XRControl[] { lblNombreClub, lblPeriodo, tblResumen });
        Bands.Add(ReportHeader);

        // A date range that includes its start and excludes its end. With _Mes 2 it runs from the
        // 1st of February up to, but not including, the 1st of March. The label shows the day
        // before the end, so 28 or 29 February. A month outside 1 to 12 makes this constructor
        // throw.
        DateTime _FechaDesde = new DateTime(_Anio, _Mes, 1);
        DateTime _FechaHasta = _FechaDesde.AddMonths(1);
        lblPeriodo.Text = "Periodo del " + _FechaDesde.ToShortDateString() + " al " + _FechaHasta.AddDays(-1).ToShortDateString();

        using (MyClubEntities entidad = new MyClubEntities())
        {
            ClubClubs empresa = entidad.ClubClubs.FirstOrDefault(ss => ss.OidClub == _OIDEmpresa);
            // A missing club or a null name gives an empty label rather than an exception.
            lblNombreClub.Text = empresa == null || empresa.Nombre == null ? "" : empresa.Nombre.Trim();

            int alumnosActivos = entidad.ClubAlumnos.Count(ss => ss.OidClub == _OIDEmpresa && ss.Activo == true);
            // Movements are loaded once and split in memory; a type other than "C" or "A" counts
            // in neither sum.
            var movimientos = entidad.ClubAlumnosCargosAbonos.Where(ss => ss.OIDClub == _OIDEmpresa && ss.Fecha >= _FechaDesde && ss.Fecha < _FechaHasta).ToList();
            // A null Importe counts as 0, and no rows gives 0.
            decimal cargos = movimientos.Where(ss => ss.TipoMovimiento == "C").Sum(ss => ss.Importe ?? 0);
            decimal abonos = movimientos.Where(ss => ss.TipoMovimiento == "A").Sum(ss => ss.Importe ?? 0);
            decimal gastos = entidad.ClubGastos.Where(ss => ss.OIDClub == _OIDEmpresa && ss.FechaGasto >= _FechaDesde && ss.FechaGasto < _FechaHasta).ToList().Sum(ss => ss.Importe ?? 0);

            AgregarRenglon("Alumnos activos", alumnosActivos.ToString());
            // The "c" format uses the current culture's currency symbol and decimals.
            AgregarRenglon("Cargos del mes", cargos.ToString("c"));
            AgregarRenglon("Abonos del mes", abonos.ToString("c"));
            AgregarRenglon("Gastos del mes", gastos.ToString("c"));
            // Charges are left out of the balance, so 500 paid against 200 spent shows 300.
            AgregarRenglon("Abonos menos gastos", (abonos - gastos).ToString("c"));
        }
    }

    private void AgregarRenglon(string concepto, string valor)
    {
        // Each call appends a two-cell row, so rows appear in the order of the calls.
        XRTableRow renglon = new XRTableRow();
        renglon.Cells.AddRange(new XRTableCell[] { new XRTableCell { Text = concepto }, new XRTableCell { Text = valor } });
        tblResumen.Rows.Add(renglon);
    }
}
