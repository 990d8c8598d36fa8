namespace Sistema_web.Personalizados
{
    public partial class Horarios
    {
        protected global::DevExpress.Web.ASPxDateEdit dateFechas;
        protected global::DevExpress.Web.ASPxGridView gridHorariosAlumno;
        protected global::System.Web.UI.WebControls.DropDownList ddlEntrenador;
        protected global::System.Web.UI.WebControls.Repeater repeaterHorarios;
    }
}
