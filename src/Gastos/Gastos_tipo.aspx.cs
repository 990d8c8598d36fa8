/*
 * Backs a grid of a club's expense types. The hidden field holds the id of the type picked for
 * deletion, and the club id comes from the session. A type is removed only when no expense uses
 * it, and the page then reloads itself. Inserted types are stamped with the session's club.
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
    public partial class Gastos_tipo : System.Web.UI.Page
    {
        HttpContext context = HttpContext.Current;
        protected void Page_Load(object sender, EventArgs e)
        {

            if (context.Session["OIDEmpresa"] == null)
            {
                Response.Redirect("~/Default.aspx");
            }

            // DevExpress grid callbacks also skip this, so the chosen id is not reset during grid
            // work.
            if (!IsPostBack && !IsCallback)
            {
                hiddenTipoGastos["hiddenTipoGastos"] = 0;
            }

            CargarTemaBase();
            
        }
       
        private void CargarTemaBase()
        {
            
            Temas temas = new Temas();
            CatTemas temaBase = context.Session["BaseColors"] as CatTemas;
            List<string> listaTooltip = new List<string>(3);
            listaTooltip.Add("NuevoTipo");
            listaTooltip.Add("EditarTipo");
            listaTooltip.Add("EliminarTipo");
            temas.fncCargarTemaBase(temaBase, gridGastosTipo, "toolbarGastos", listaTooltip);
        }
        protected void btnEliminarTipoGasto_Click(object sender, EventArgs e)
        {

            int _OIDTipoGasto = Convert.ToInt32(hiddenTipoGastos["hiddenTipoGastos"].ToString());
            int _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            using (MyClubEntities db = new MyClubEntities())
            {
                // The usage check matches the type id alone, so an expense of any club that uses
                // it blocks the deletion.
                List<ClubGastos> lista = db.ClubGastos.Where(ss => ss.OIDTipoGasto == _OIDTipoGasto).ToList();
                if(lista.Count==0)
                {
                    CATTipoGasto tipoGasto = db.CATTipoGasto.Where(ss => ss.OIDTipoGasto == _OIDTipoGasto && ss.OIDClub == _OIDEmpresa).FirstOrDefault();
                    if (tipoGasto != null)
                    {
                        db.CATTipoGasto.Remove(tipoGasto);
                        db.SaveChanges();
                    }
                }
            }

            // Redirecting to the same URL reloads the page and its grid. It happens whether or not
            // a row was removed.
            Response.Redirect(Request.RawUrl);
        }

        protected void gridGastosTipo_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            e.NewValues["OIDClub"] = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
        }
    }
}
