/*
 * Shows a signed-in member's total amount due and sends them to the payment page with that amount
 * and the charges being paid. Page_Load checks that a club is in session; if not, it clears the
 * session and returns to the login page. CargarDatos then sets lblTotalApagar to the formatted sum
 * of the member's charges and payments. btnPagar_Click either passes that total with charges "0",
 * or a typed amount with the grid's selected Oids joined by "-".
 */
using DevExpress.Web;
using Sistema_web.Modelo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TCITools;

namespace Sistema_web.AlumnosySocios
{
    public partial class Facturacion : System.Web.UI.Page
    {
        HttpContext context = HttpContext.Current;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDClub"] == null)
            {
                // Reads the company before the session is cleared, so the login page can reopen
                // for the same company.
                string company = context.Session["company"] != null ? context.Session["company"].ToString() : "";
                context.Session.RemoveAll();
                if (company != "")
                {
                    Response.Redirect("~/Cuenta/iniciar-sesion.aspx?company=" + company);
                }
                else
                {
                    Response.Redirect("~/Cuenta/iniciar-sesion.aspx");
                }
            }
            // Response.Redirect with one argument ends the response, so this line runs only when a
            // club is in session.
            CargarDatos();
        }

        protected void btnPagar_Click(object sender, EventArgs e)
        {
            string Cargos = "0";
            string imp = "";
            if (rbtnTotal.Checked)
            {
                imp = lblTotalApagar.Text.Trim();
                // Drops the first character, which is the currency symbol added by the "C" format;
                // for example, "$150.00" becomes "150.00".
                imp = imp.Substring(1, imp.Length-1);
                Response.Redirect("~/Pagos/Pago.aspx?imp=" + imp + "&cargos=" + Cargos);
            }
            else
            {
                Cargos = "";
                List<object> selectedValues = gridPagosPendientes.GetSelectedFieldValues("Oid");
                imp = txtTotalPersonalizado.Text.Trim();
                // The amount may come with or without its currency symbol; with no amount there is nothing to pay.
                imp = imp.TrimStart('$');
                if (imp == "")
                {
                    return;
                }
                foreach (var x in selectedValues)
                {
                    Cargos += x.ToString()+"-";
               
                }
                if (Cargos.Length > 0)
                {
                    // Removes the trailing separator; for example, Oids 4, 7 and 9 give "4-7-9".
                    // With nothing selected, Cargos stays empty.
                    Cargos = Cargos.Substring(0, Cargos.Length - 1);
                }
                Response.Redirect("~/Pagos/Pago.aspx?imp=" + imp + "&cargos=" + Cargos);                
                
            }

        }

        private void CargarDatos()
        {
            using (MyClubEntities db = new MyClubEntities())
            {
                int _OIDAlumno = Convert.ToInt32(context.Session["OIDAlumno"].ToString());
                var alumno = db.ClubMembresiasAlumnos.FirstOrDefault(ss => ss.OidAlumno == _OIDAlumno);
                if (alumno != null)
                {
                    int _OIDEmpresa = Convert.ToInt32(context.Session["OIDClub"].ToString());
                    // CONSULTANDO CARGOS Y ABONOS.
                    var cargosAbonos = db.spMembreciasCargosAbonosAlumnos(_OIDAlumno, _OIDEmpresa).ToList();
                    // Sum over the nullable Importe values gives 0 for an empty list, so Value
                    // does not fail when there are no rows.
                    lblTotalApagar.Text = cargosAbonos.Sum(ss => ss.Importe).Value.ToString("C");
                }
            }
        }
    }
}
