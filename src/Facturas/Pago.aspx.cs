/*
 * Shows a payment summary before the payment form is submitted. It requires a logged-in company
 * and eight query values, and copies those values into the form inputs. It then lists every charge
 * and credit row of the session's club as concept and amount, and shows the imp value as subtotal
 * and total. CargarTema returns the theme colours for buttons, card headers and the navbar.
 */
using Sistema_web.Modelo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Sistema_web.Facturas
{
    public partial class Pago : System.Web.UI.Page
    {
        private HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null)
            { Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx"); }


            // nom must be non-empty; the other seven only have to be present. Any failure
            // redirects, and Redirect ends the response.
            if (String.IsNullOrEmpty(Request.QueryString["nom"]) || Request.QueryString["con"] == null || Request.QueryString["ref"] == null || Request.QueryString["imp"] == null || Request.QueryString["ema"] == null || Request.QueryString["urlOk"] == null || Request.QueryString["urlKoo"] == null || Request.QueryString["autoBack"] == null)
            {
                Response.Redirect("~/Facturas/Facturas.aspx");
            }

            // Runs on every request, postbacks included, so the dynamically added table rows are
            // rebuilt each time.
            CargarDatos();
        }
        public string CargarTema()
        {
            string rcss = "";
            int _OIDTema = Convert.ToInt32(context.Session["OIDTema"].ToString());
            rcss += "<style>";
            using (MyClubEntities db = new MyClubEntities())
            {

                CatTemas clubTemas = db.CatTemas.FirstOrDefault(ss => ss.OIDTema == _OIDTema);
                rcss += ".btn-info{ background-color:#" + clubTemas.HexaPrincipalColor + " }";
                rcss += ".btn-info:hover{ background-color:#" + clubTemas.HexaPrincipalColor + " }";
                rcss += ".card-header{ background-color:#" + clubTemas.HexaCardHeaderBackground + "; color:#" + clubTemas.HexaCardHeaderFont + " }";
                rcss += ".navbar-expand-sm { background-color: #" + clubTemas.HexaPrincipalColor + " }";

            }
            rcss += "</style>";
            return rcss;

        }
        void CargarDatos()
        {
            // Parsed with the current culture; a non-numeric imp throws here before any input is
            // filled.
            decimal _Total = Convert.ToDecimal(Request.QueryString["imp"].ToString());
            nom.Value = Request.QueryString["nom"].ToString().Trim();
            con.Value = Request.QueryString["con"].ToString().Trim();
            // Found by id because ref is a C# keyword; the designer field for it is @ref.
            HtmlInputText _Ref = (HtmlInputText)this.FindControl("ref");
            _Ref.Value = Request.QueryString["ref"].ToString().Trim();
            imp.Value = Request.QueryString["imp"].ToString().Trim();
            ema.Value = Request.QueryString["ema"].ToString().Trim();
            urlOk.Value = Request.QueryString["urlOk"].ToString().Trim();
            // The query key is urlKoo, while the input is urlKo.
            urlKo.Value = Request.QueryString["urlKoo"].ToString().Trim();
            autoBack.Value = Request.QueryString["autoBack"].ToString().Trim();

            BuildTable();

            // Both labels show imp, formatted as currency in the current culture; neither is
            // summed from the table rows.
            lblSubTotal.Text = _Total.ToString("c");
            lblTotal.Text = _Total.ToString("c");

        }

        void BuildTable()
        {
            int _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            using (MyClubEntities db = new MyClubEntities()) { 

                // Takes every row of the club, whatever its movement type or verification state.
                List<OpeClubCargosAbonos> _Conceptos = db.OpeClubCargosAbonos.Where(ss => ss.OidClub == _OIDClub).ToList();
                if (_Conceptos.Count > 0)
                {
                    foreach (OpeClubCargosAbonos item in _Conceptos) {
                        // "Cargo del Mes - X" becomes "Membresía - X", and "Cargo del Mes por X"
                        // becomes just "X".
                        string concepto = item.Concepto.Trim().Replace("Cargo del Mes - ", "Membresía - ");
                        concepto = concepto.Replace("Cargo del Mes por ", "");
                        // Throws if a row's Importe is null, and the Trim above throws on a null
                        // Concepto.
                        AddRow(concepto,item.Importe.Value.ToString("c"));
                    }
                    

                }


            }

        }

        void AddRow(string _Cargo, string _Total)
        {
            HtmlTableRow _TR = new HtmlTableRow();
            // InnerText HTML-encodes the text, so a concept containing markup is shown as plain
            // text.
            HtmlTableCell _TC = new HtmlTableCell { InnerText = _Cargo };
            _TR.Controls.Add(_TC);
            _TC = new HtmlTableCell { InnerText = _Total };
            _TR.Controls.Add(_TC);
            tableCobros.Controls.Add(_TR);
        }

    }
}
