namespace Sistema_web.Membresias {
    
    
    public partial class Membresias {
        
        /// <summary>
        /// hiddenMembresias control.
        /// </summary>
        protected global::DevExpress.Web.ASPxHiddenField hiddenMembresias;
        
        /// <summary>
        /// gridMembrecias control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridView gridMembrecias;

        /// <summary>
        /// SqlDSMembrecias control.
        /// </summary>
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSMembrecias;
        
        /// <summary>
        /// SqlDSFrecuenciaPago control.
        /// </summary>
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSFrecuenciaPago;
        
        /// <summary>
        /// popupEliminarMembresia control.
        /// </summary>
        protected global::DevExpress.Web.ASPxPopupControl popupEliminarMembresia;
    }
}
