/*
 * Builds the xtraReportGeneral report for the club, year and month in the query string, saves it
 * as a PDF in ~/Temp and shows it in the document viewer.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraPrinting;

namespace Sistema_web.Reportes
{
    public partial class ReportViewGeneral : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the signed-in club's own report is built.
            if (Convert.ToString(Session["OIDEmpresa"]) != Request.QueryString["OIDEmpresa"])
            {
                // A missing session also lands here, because Convert.ToString gives an empty
                // string, which differs from the query value. The redirect ends the request, so
                // the report below is not built.
                Response.Redirect("~/Default.aspx");
            }
            int _OIDEmpresa = Convert.ToInt32(Request.QueryString["OIDEmpresa"]);
            // A missing Anio or Mes converts to 0.
            int _Anio = Convert.ToInt32(Request.QueryString["Anio"]);
            int _Mes = Convert.ToInt32(Request.QueryString["Mes"]);
            
            // The constructor takes the month before the year, the reverse of the order in the
            // file name.
            var reportGeneral = new xtraReportGeneral(_OIDEmpresa, _Mes, _Anio);
            reportGeneral.Name = "Reporte Semanal";
            reportGeneral.ExportToPdf(HttpContext.Current.Server.MapPath("~/Temp/" + "ReporteGeneral-" + _OIDEmpresa +"-"+ _Anio +"-"+ _Mes + ".pdf"));
            this.ASPxWebDocumentViewer1.OpenReport(reportGeneral);

        }
    }
}
