/*
 * Gates a page on a CLUB query-string value and can show that club's logo, looked up by numeric
 * id.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sistema_web.Modelo;
using TCITools;

namespace Sistema_web.Inscripciones
{
    public partial class Agradecimiento_Finalizacion : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {


            if (!IsPostBack)
            {
                // Checked only on first load; an empty or missing CLUB goes back to the menu.
                if (Request.QueryString["CLUB"] == "" || Request.QueryString["CLUB"] == null)
                {
                    Response.Redirect("~/Inscripciones/Menu.aspx");
                }
            }


        }

        public string CargarTema()
        {
            string JSON = "";
            using (MyClubEntities db = new MyClubEntities())
            {
                Herramientas h = new Herramientas();
                // CLUB must parse as an int; a missing or non-numeric value throws here.
                int OIDClub = Convert.ToInt32(Request.QueryString["CLUB"].ToString());
                var clubInicia = db.ClubClubs.FirstOrDefault(ss => ss.OidClub == OIDClub);
                // An unknown id leaves imgClub unchanged.
                if (clubInicia != null)
                {


                    imgClub.ImageUrl = h.ByteArrayToUrl(clubInicia.LogoTipo);



                }

            }
            return JSON;
        }


    }
}
