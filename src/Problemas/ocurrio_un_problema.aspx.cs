/*
 * Code-behind for a general problem page; Page_Load is empty, so only the markup is shown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web.Problemas
{
    public partial class Ocurrio_un_problema : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
