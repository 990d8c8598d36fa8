/*
 * Backs a grid of a club's expenses. The theme is applied on every request. New rows get the next
 * folio for the club and the current time. Inserts take the club and the user from the session,
 * whatever the client sent. Deletion uses the id held in a hidden field, removes only a row of the
 * session's club and then rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DevExpress.Web;
using Sistema_web.Class;
using Sistema_web.Modelo;

namespace Sistema_web.Gastos
{
    public partial class Gastos : System.Web.UI.Page
    {
        HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null)
            {
                Response.Redirect("~/Default.aspx");
            }
            // Unlike the hidden-field default, the theme is applied on postbacks too.
            CargarTemaBase();
            if (!IsPostBack)
            {
                hiddenGastos["hiddenGastos"] = 0;
            }
            
        }
        private void CargarTemaBase()
        {
            Temas temas = new Temas();
            CatTemas temaBase = context.Session["BaseColors"] as CatTemas;
            List<string> listaTooltip = new List<string>(3);
            listaTooltip.Add("Nuevo");
            listaTooltip.Add("Editar");
            listaTooltip.Add("Eliminar");
            temas.fncCargarTemaBase(temaBase, gridGastos, "toolbarGastos", listaTooltip);
        }

        protected void gridGastos_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            using (MyClubEntities db = new MyClubEntities())
            {
                int _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
                int? Folio=0;
                // Ordering by folio and then taking the first row of this club gives the club's
                // highest folio; with folios 3 and 7 the new row gets 8, and a club with no
                // expenses starts at 1.
                var ultimoGasto = db.ClubGastos.OrderByDescending(s => s.Folio).Select(b => new { b.Folio, b.OIDClub })
                  .FirstOrDefault(ss => ss.OIDClub == _OIDEmpresa);
                if (ultimoGasto == null)
                {
                    Folio  = 0;
                }
                else
                {
                    Folio = ultimoGasto.Folio.Value;
                }
                e.NewValues["Folio"] = Folio+1;
                e.NewValues["OIDClub"] = _OIDEmpresa;
                e.NewValues["FechaGasto"] = DateTime.Now;
                
                
            }
        }

        protected void gridGastos_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // These values overwrite whatever the grid posted, so each row is tied to the
            // session's club and user.
            e.NewValues["OIDClub"] = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            e.NewValues["OIDUsuario"] = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
             
            string temp = e.NewValues["Importe"].ToString();
           
        }

        protected void btnEliminarGasto_Click(object sender, EventArgs e)
        {
            int _OIDRegistro = Convert.ToInt32(hiddenGastos["hiddenGastos"].ToString());
            int _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

            using (MyClubEntities db = new MyClubEntities())
            {
                // Matching the club as well as the id means an id from another club deletes
                // nothing.
                ClubGastos gasto = db.ClubGastos.Where(ss => ss.OIDGasto == _OIDRegistro && ss.OIDClub == _OIDEmpresa).FirstOrDefault();
                if (gasto != null)
                {
                    db.ClubGastos.Remove(gasto);
                    db.SaveChanges();
                }
            }

            // Rebinding makes the grid drop the deleted row in the same response.
            gridGastos.DataBind();
        }
    }
}
