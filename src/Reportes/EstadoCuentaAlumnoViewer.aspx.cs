/*
 * Builds an EstadoCuentaAlumno report from a ClubRegistroConsultas record found by the NIDR query
 * value. It exports the report as a PDF under ~/Temp and opens it in ASPxWebDocumentViewer1. The
 * club, student and date range come only from that stored record, not from the query string.
 * Requests without NIDR, or with a code that matches no record, are sent to ~/Index.aspx.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraPrinting;

namespace Sistema_web.Reportes
{
    public partial class EstadoCuentaAlumnoViewer1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["NIDR"] != null)
            {

                int _OIDClub = 0;
                int _OIDAlumno = 0;
                DateTime _FechaDesde = DateTime.Now;
                DateTime _FechaHasta = DateTime.Now;
                using (Modelo.MyClubEntities dbrep = new Modelo.MyClubEntities())
                {

                    String _guid = Request.QueryString["NIDR"].ToString();
                    // The query value is trimmed before it is compared with Codigo, so spaces
                    // around it in the link do not prevent a match.
                    Modelo.ClubRegistroConsultas ocuerpo = dbrep.ClubRegistroConsultas.FirstOrDefault(SS => SS.Codigo==_guid.Trim());
                    if (ocuerpo == null)
                    {
                        Response.Redirect("~/Index.aspx");
                        return;
                    }
                    // All four columns must be set on the record, since .Value throws on a null.
                    _OIDClub = ocuerpo.OIDClub.Value;
                    _OIDAlumno = ocuerpo.OIDAlumno.Value;
                    _FechaDesde = ocuerpo.FechaDesde.Value;
                    _FechaHasta = ocuerpo.FechaHasta.Value;
                }


                var report = new EstadoCuentaAlumno(_OIDClub, _OIDAlumno, _FechaDesde, _FechaHasta);

                // Ids and date parts are joined without separators or padding. For example, club
                // 12 and student 345 start the name with 12345, followed by year, month, day and
                // second.
                string filename = _OIDClub.ToString() + _OIDAlumno.ToString() + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString() + System.DateTime.Now.Second.ToString() + ".pdf";

                
                // The PDF is written to ~/Temp, which must exist and be writable, before the same
                // report object is opened in the viewer.
                report.ExportToPdf(HttpContext.Current.Server.MapPath("~/Temp/" + filename));
                this.ASPxWebDocumentViewer1.OpenReport(report);
                this.ASPxWebDocumentViewer1.DataBind();
            }
            else
            {
                Response.Redirect("~/Index.aspx");
            }

        }
    }

    public partial class EstadoCuentaAlumnoViewer : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["OIDClub"] != null &&
                Request.QueryString["OIDAlumno"] != null)
            {
            }
        }
    }
}
