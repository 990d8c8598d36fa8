/*
 * Builds a printable account statement for one student of one club over a date range. The
 * parameterised constructor sets the report parameters that the designer's SQL query uses to fill
 * the detail rows. DatosSuperiores then fills the header labels from Entity Framework and works
 * out the opening balance and closing total itself, from charges ("C") and credits ("A"). The
 * footer sums of Cargos and Abonos come from the report's own rows, not from these queries.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.UI;

using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.Web;
using Sistema_web.Modelo;

public partial class EstadoCuentaAlumno : DevExpress.XtraReports.UI.XtraReport
{
    /// <summary>
    /// Read when the report is constructed; the parameterised constructor writes to its Session, so
    /// it must run inside an HTTP request.
    /// </summary>
    HttpContext context = HttpContext.Current;
    public EstadoCuentaAlumno()
    {
        InitializeComponent();
        
    }
    public EstadoCuentaAlumno(int _OIDClub, int _OIDAlumno, DateTime _FechaDesde, DateTime _FechaHasta)
    {
        // Must come before the assignments below, because the parameters and labels are created
        // there.
        InitializeComponent();
        OIDAlumno.Value = _OIDAlumno;
        OIDClub.Value = _OIDClub;
        FechaDesde.Value = _FechaDesde;

        // Iteration in order to see the final date also
        FechaHasta.Value = _FechaHasta.AddDays(1);

        // Receives the unshifted end date, so the period label shows the date the caller chose;
        // DatosSuperiores applies its own one-day shift for the queries.
        DatosSuperiores(_OIDClub, _OIDAlumno, _FechaDesde, _FechaHasta);
        context.Session["OIDClubTemp"] = _OIDClub;
    }

    private void DatosSuperiores(int _OIDClub, int _OIDAlumno, DateTime _FechaDesde, DateTime _FechaHasta)
    {
        lblPeriodo.Text = "Periodo del " + _FechaDesde.ToShortDateString() + " al " + _FechaHasta.ToShortDateString();

        using (MyClubEntities entidad = new MyClubEntities())
        {
            var alumno = entidad.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == _OIDAlumno);
            if (alumno != null)
            {
                lblCorreoAlumno.Text = alumno.CorreoElectronico != null ? alumno.CorreoElectronico.Trim() : "";
                lblNombreAlumno.Text = alumno.Nombre != null ? alumno.Nombre.Trim() + " " + (alumno.Apellidos != null ? alumno.Apellidos.Trim() : "") : "";
                lblTelefonoAlumno.Text = alumno.TelMovil != null ? alumno.TelMovil.Trim() : "";
            }

            ClubClubs empresa = entidad.ClubClubs.FirstOrDefault(ss => ss.OidClub == _OIDClub);
            if (empresa != null)
            {
                lblNombreClub.Text = empresa.Nombre == null ? "" : empresa.Nombre.Trim();
                lblCorreoClub.Text = empresa.CorreoElectronico != null ? empresa.CorreoElectronico.Trim() : "";
                lblDireccionClub.Text = empresa.Domicilio != null ? empresa.Domicilio.Trim() : "";
                lblTelefonoClub.Text = empresa.TelMovil != null ? empresa.TelMovil.Trim() : "";
            }

            // The period runs through the whole end day, as the detail's FechaHasta parameter does.
            DateTime _FinPeriodo = _FechaHasta.AddDays(1);
            // Example: with an end date of 06/04, _FinPeriodo is 07/04 00:00, so a charge at 06/04
            // 18:00 is counted.
            var listaCargos = entidad.ClubAlumnosCargosAbonos.Where(ss => ss.OIDAlumno == _OIDAlumno && ss.OIDClub == _OIDClub && ss.TipoMovimiento == "C" && ss.Fecha >= _FechaDesde && ss.Fecha < _FinPeriodo).ToList();
            var listaCargosAnteriorFecha = entidad.ClubAlumnosCargosAbonos.Where(ss => ss.OIDAlumno == _OIDAlumno && ss.OIDClub == _OIDClub && ss.TipoMovimiento == "C" && ss.Fecha < _FechaDesde).ToList();
            // Importe.Value requires every matched row to have an Importe, because a null one
            // makes Sum throw; an empty list sums to 0.
            var totalCargosAnteriores = listaCargosAnteriorFecha.Sum(ss => ss.Importe.Value);

            var listaAbonos = entidad.ClubAlumnosCargosAbonos.Where(ss => ss.OIDAlumno == _OIDAlumno && ss.OIDClub == _OIDClub && ss.TipoMovimiento == "A" && ss.Fecha >= _FechaDesde && ss.Fecha < _FinPeriodo).ToList();
            var listaAbonosAnteriorFecha = entidad.ClubAlumnosCargosAbonos.Where(ss => ss.OIDAlumno == _OIDAlumno && ss.OIDClub == _OIDClub && ss.TipoMovimiento == "A" && ss.Fecha < _FechaDesde).ToList();
            var totalAbonosAnteriores = listaAbonosAnteriorFecha.Sum(ss => ss.Importe.Value);

            // Example: earlier charges of 500 and earlier credits of 200 give an opening balance
            // of 300.
            var saldoInicial = totalCargosAnteriores - totalAbonosAnteriores;

            var TotalAbonosTiempoDeterminado = listaAbonos.Sum(ss => ss.Importe.Value);
            var TotalCargosTiempoDeterminado = listaCargos.Sum(ss => ss.Importe.Value);

            lblSaldoInicial.Text = saldoInicial.ToString("c");

            // Example: 300 + 150 in period charges - 100 in period credits = 350.
            decimal totalSuma = saldoInicial + TotalCargosTiempoDeterminado - TotalAbonosTiempoDeterminado;

            lblTotalSuma.Text = totalSuma.ToString("c");

        }
    }

    private void imgLogotipo_BeforePrint(object sender, PrintEventArgs e)
    {
    }

    /// <summary>
    /// The cell text has already been formatted with "{0:c}", so the comparison only blanks zero
    /// amounts when the culture renders zero exactly as "$0.00".
    /// </summary>
    private void xrTableCell12_BeforePrint(object sender, PrintEventArgs e)
    {
        if(xrTableCell12.Text == "$0.00")
        {
            xrTableCell12.Text = "";
        }
    }

    private void xrTableCell10_BeforePrint(object sender, PrintEventArgs e)
    {
        if(xrTableCell10.Text == "$0.00")
        {
            xrTableCell10.Text = "";
        }
    }
}
