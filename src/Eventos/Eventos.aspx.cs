/*
 * Page whose load handler runs no code, so requests only render the page.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Sistema_web.Eventos
{
    public partial class Eventos : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
