namespace Sistema_web.Membresias {
    
    
    public partial class Pagos {
        
        /// <summary>
        /// gridAlumnosCargos control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::DevExpress.Web.ASPxGridView gridAlumnosCargos;
        
        /// <summary>
        /// SqlDSPagos control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSPagos;
    }
}
