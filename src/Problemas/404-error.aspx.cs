/*
 * Code-behind for a not-found page; Page_Load is empty, so only the markup renders.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Sistema_web.Problemas
{
    public partial class _404_error : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
