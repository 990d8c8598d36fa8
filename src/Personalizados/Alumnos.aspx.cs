/*
 * Code-behind for the page hosting gridAlumnosPersonalizados. It sends visitors without
 * Session["OIDEmpresa"] to the login page. Otherwise it styles the grid and its toolbar buttons
 * through Temas, using the theme in Session["BaseColors"]. It also fills defaults for new rows and
 * stamps inserts with the session's club. Deletion goes through the MyClubEntities context instead
 * of the grid and ends with a rebind, so the grid shows the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Data;
using Sistema_web.Class;
using Sistema_web.Modelo;

namespace Sistema_web.Personalizados
{
    public partial class Alumnos : System.Web.UI.Page
    {
        System.Web.HttpContext context = System.Web.HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (context.Session["OIDEmpresa"] == null)
            {
                Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx");
            }
            else
            {
                CargarTemaBase();
            }
        }

        //Se carga el tema base del site master
        void CargarTemaBase()
        {
            // Button ids handed to the theme loader along with the grid and the toolbar name. The
            // capacity of 6 is only a hint; four names are added.
            List<string> Botones = new List<string>(6);
            Temas temas = new Temas();
            // Null when the master's CargarCSS has not yet stored a theme in this session.
            CatTemas TemaBase = context.Session["BaseColors"] as CatTemas;

            Botones.Add("btnNuevo");
            Botones.Add("btnEditar");
            Botones.Add("btnEliminar");
            Botones.Add("btnHorarios");           

            temas.fncCargarTemaBase(TemaBase, this.gridAlumnosPersonalizados, "toolbarEntrenadores", Botones);
        }

        protected void gridAlumnosPersonalizados_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            
            // Defaults shown in the new-row form: the current timestamp, active, and a zero
            // authorized discount.
            e.NewValues["FechaRegistro"] = DateTime.Now;
            e.NewValues["Activo"] = true;
            e.NewValues["MontoDescuentoAutorizado"] = 0;
        }


        protected void gridAlumnosPersonalizados_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Overrides whatever the form sent, so an inserted row always belongs to the signed-in
            // club.
            e.NewValues["OidClub"] = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

            

            

        }

        protected void gridAlumnosPersonalizados_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            

        }

        protected void btnEliminarAlumnoPersonalizado_Click(object sender, EventArgs e)
        {
            int _OIDRegistro = Convert.ToInt32(gridAlumnosPersonalizados.GetRowValues(gridAlumnosPersonalizados.FocusedRowIndex, "Oid"));
            int _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

            using (MyClubEntities db = new MyClubEntities())
            {
                // Matching on both Oid and OidClub means a focused id belonging to another club
                // finds nothing, and then no row is removed.
                ClubPersonalizadosAlumnos inscripcion = db.ClubPersonalizadosAlumnos.FirstOrDefault(ss => ss.Oid == _OIDRegistro && ss.OidClub == _OIDEmpresa);
                if (inscripcion != null)
                {
                    db.ClubPersonalizadosAlumnos.Remove(inscripcion);
                    db.SaveChanges();
                }
            }

            // Rebinds so the removed row leaves the grid.
            gridAlumnosPersonalizados.DataBind();
        }
    }
}
