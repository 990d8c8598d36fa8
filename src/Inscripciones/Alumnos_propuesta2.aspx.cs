/*
 * Code-behind whose empty load handler leaves the page's declared controls without server-side
 * logic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web.Inscripciones
{
    public partial class Alumnos_propuesta2 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
