namespace Sistema_web.Reportes
{
    public partial class EstadoCuentaAlumnoViewer1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    }

    public partial class EstadoCuentaAlumnoViewer
    {
        protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    }
}
