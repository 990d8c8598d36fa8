/*
 * Manages a club's memberships in a grid. Every handler relies on the company id in session, so
 * the page redirects home when it is missing. Grid inserts are stamped with that club id. The
 * delete button reads the chosen membership id from the hidden field. If students are linked to
 * it, the membership is kept, its automatic charge is turned off and each linked student is
 * suspended. Otherwise the membership row is removed. Both delete paths end by reloading the page.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DevExpress.Web.Data;
using Sistema_web.Modelo;
using Sistema_web.Class;


namespace Sistema_web.Membresias

{
    public partial class Membresias : System.Web.UI.Page
    {
        System.Web.HttpContext context = System.Web.HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {

            if (context.Session["OIDEmpresa"] == null) Response.Redirect("~/Default.aspx");
            else
            {
                CargarTemaBase();
                // Reset only on first load, so a membership id stored before a postback is still
                // there when the delete handler reads it.
                if (!IsPostBack)
                    this.hiddenMembresias.Set("hiddenMembresias", 0);
            }

        }

        void CargarTemaBase()
        {
            Temas Tema = new Temas();
            CatTemas BaseColors = context.Session["BaseColors"] as CatTemas;
            // These toolbar command names are passed, with the grid and the toolbar name, to the
            // shared theme loader.
            List<string> buttons = new List<string>(3) { "Nuevo", "Editar", "Eliminar" };
            Tema.fncCargarTemaBase(BaseColors, this.gridMembrecias, "toolbarMembrecias", buttons);
        }

        protected void gridMembrecias_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {

        }

        protected void gridMembrecias_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            int id_club = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            // The club always comes from the session, never from grid input, so a new membership
            // belongs to the signed-in club.
            e.NewValues["OidClub"] = id_club;
        }


        protected void btnEliminarmembresia_Click(object sender, EventArgs e)
        {
            int _OIDMembresia = Convert.ToInt32(hiddenMembresias.Get("hiddenMembresias").ToString());
            int id_club = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

            using (MyClubEntities db = new MyClubEntities())
            {
                // Matching on both the id and the club means an id from another club finds
                // nothing, and the page simply reloads.
                var MembresiaClub = db.ClubMembresias.FirstOrDefault(ss => ss.Oid == _OIDMembresia && ss.OidClub == id_club);
                if (MembresiaClub == null)
                {
                    Response.Redirect(Request.RawUrl);
                    return;
                }

                var ListMembresiasAlumnos = db.ClubMembresiasAlumnos.Where(ss => ss.OidMembresia == _OIDMembresia).ToList();

                // For example, with 3 linked students the membership is not deleted: its automatic
                // charge is disabled and all 3 students are suspended. With 0 linked students the
                // membership is removed.
                if (ListMembresiasAlumnos.Count > 0)
                {
                    if (MembresiaClub != null)
                    {
                        MembresiaClub.CargoAutomatico = false;
                        db.SaveChanges();
                    }

                    foreach (var item in ListMembresiasAlumnos)
                    {
                        var Alumno = db.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == item.OidAlumno);
                        Alumno.Activo = false;
                        Alumno.FechaSuspendido = DateTime.Now;
                        Alumno.Suspendido = true;
                        Alumno.MotivoSuspendido = "Se suspendió la membrecía asociada al alumno";
                        db.SaveChanges();
                    }

                }
                else
                {
                    if (MembresiaClub != null)
                    {
                        db.ClubMembresias.Remove(MembresiaClub);
                        db.SaveChanges();
                    }
                }
            }

            // Redirecting to the same URL reloads the page, so the grid shows the new data.
            Response.Redirect(Request.RawUrl);

        }
}
}
