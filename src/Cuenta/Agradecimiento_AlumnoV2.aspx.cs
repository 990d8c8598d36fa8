/*
 * Page code-behind with an empty Page_Load, so it runs no server logic of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web.Cuenta
{
    public partial class Agradecimiento_AlumnoV2 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
