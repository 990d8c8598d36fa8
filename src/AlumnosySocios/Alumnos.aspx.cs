/*
 * Code-behind for a page that lists ClubAlumnos records and their tutors. On every request it
 * sends callers without an OIDEmpresa session value back to Default.aspx; otherwise it paints the
 * grids and popups with the session theme. Grid event handlers stamp defaults and the company id
 * into new alumno and tutor rows before their data sources insert them. The hidden field's
 * OIDAlumno value ties the later steps together: tutor inserts, the suspension callback and the
 * suspend button all read the alumno id from it, always paired with the session company id.
 * Suspending writes through the entity model directly and then rebinds the alumno grid.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;

namespace Sistema_web.AlumnosySocios
{
    public class Alumnos : System.Web.UI.Page
    {
        protected DevExpress.Web.ASPxHiddenField hiddenAlumno;
        protected DevExpress.Web.ASPxGridView gridAlumno;
        protected System.Web.UI.WebControls.SqlDataSource SqlDSAlumno;
        protected DevExpress.Web.ASPxPopupControl popupSuspender;
        protected DevExpress.Web.ASPxCallbackPanel callBackSuspension;
        protected System.Web.UI.WebControls.TextBox txtFechaSuspension;
        protected System.Web.UI.WebControls.TextBox txtMotivoSuspension;
        protected DevExpress.Web.ASPxButton btnSuspender;
        protected DevExpress.Web.ASPxButton btnCancelarEdicion;
        protected System.Web.UI.WebControls.SqlDataSource SqlDSDisciplinas;
        protected DevExpress.Web.ASPxPopupControl popupEliminarAlumno;
        protected DevExpress.Web.ASPxPopupControl popupTutores;
        protected DevExpress.Web.ASPxGridView gridTutores;
        protected System.Web.UI.WebControls.SqlDataSource SqlDSTutores;
        protected System.Web.UI.WebControls.SqlDataSource SqlDSNiveles;
        protected DevExpress.Web.ASPxPopupControl popupEliminarTutor;

        /// <summary>
        /// Captured when the page object is constructed. A new page instance is created for each
        /// request, so this is the current request's context.
        /// </summary>
        HttpContext context = HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing company id sends the user away. The else branch keeps theme loading off
            // the redirect path.
            if (context.Session["OIDEmpresa"] == null)
            { Response.Redirect("~/Default.aspx"); }
            else { CargarTemaBase(); }
        }

        private void CargarTemaBase()
        {
            // Names of toolbar items that fncCargarTemaBase colours. Each name must match an item
            // in the toolbar passed with it.
            List<string> tooltipAlumnos = new List<string>(6);
            List<string> tooltipTutores = new List<string>(6);

            Class.Temas t = new Class.Temas();

            // BaseColors must hold a CatTemas, because every Temas method below reads its colour
            // fields.
            Modelo.CatTemas tema = context.Session["BaseColors"] as Modelo.CatTemas;
            tooltipAlumnos.Add("NuevoAlumno");
            tooltipAlumnos.Add("EditarAlumo");
            tooltipAlumnos.Add("EliminarAlumno");
            tooltipAlumnos.Add("PadresTutoresAlumnos");
            tooltipAlumnos.Add("ExportarExcel");
            tooltipAlumnos.Add("btnSuspender");

            tooltipTutores.Add("NuevoTutor");
            tooltipTutores.Add("EditarTutor");
            tooltipTutores.Add("EliminarTutor");


            t.fncCargarTemaBase(tema, gridAlumno, "ToolAlumnos", tooltipAlumnos);
            t.fncCargarTemaBasePopup(tema, popupTutores);
            t.fncCargarTemaBasePopup(tema, popupSuspender);
            t.fncCargarTemaBase(tema, gridTutores, "ToolTutores", tooltipTutores);

            // Called on every load that passes the session check, but it only seeds the field on
            // the first plain request.
            CargarHidden();
        }

        private void CargarHidden()
        {
            // Only the first GET sets 0. On postbacks and callbacks the hidden field keeps the
            // value the client posted back, and the handlers below read that value as the selected
            // alumno id.
            if (!IsPostBack && !IsCallback)
            {
                hiddenAlumno["OIDAlumno"] = 0;
            }
        }

        protected void gridAlumnos_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // The session company id is written into every new row, so inserted rows belong to the
            // logged-in company.
            int empre = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            e.NewValues["OIDEmpresa"] = empre;
        }

        protected void gridAlumnos_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            e.NewValues["FechaIngreso"] = DateTime.Now;
            e.NewValues["FechaRegistro"] = DateTime.Now;
        }

        protected void gridTutores_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            int empre = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            // Links the new tutor to the alumno id held in the hidden field. If nothing has set
            // the field since the first load, this is 0.
            int alumno = Convert.ToInt32(hiddenAlumno["OIDAlumno"].ToString());

            e.NewValues["OIDEmpresa"] = empre;
            e.NewValues["OIDAlumno"] = alumno;
        }

        protected void gridAlumno_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            // Four bytes from a cryptographic random generator are read as an unsigned 32-bit
            // number for the NIP.
            byte[] bytes = new byte[4];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            // The remainder mod 8999 lies in 0–8998, so the NIP is always four digits between 1000
            // and 9998. For example, 20000 % 8999 = 2002, which gives "3002".
            string code = (1000 + (int)(BitConverter.ToUInt32(bytes, 0) % 8999)).ToString();

            e.NewValues["NIP"] = code;
            e.NewValues["FechaIngreso"] = DateTime.Now;
            e.NewValues["FechaRegistro"] = DateTime.Now;
        }

        protected void gridAlumno_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Here the session object itself is converted, unlike the ToString-based conversions
            // in the other handlers.
            int oidempre= Convert.ToInt32(context.Session["OIDEmpresa"]);

            e.NewValues["OidClub"] = oidempre;
            // The "N" format gives 32 hex digits with no hyphens.
            string newGuid = Guid.NewGuid().ToString("N");
            // New alumnos start with OIDTipoAlumno 1, active and not suspended. FechaRegistro is
            // set again at insert time, replacing the value set in InitNewRow.
            e.NewValues["OIDTipoAlumno"] = 1;
            e.NewValues["Activo"] = true;
            e.NewValues["Suspendido"] = false;
            e.NewValues["Guid"] = newGuid;
            e.NewValues["FechaRegistro"] = DateTime.Now;
        }

        protected void gridAlumno_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {

        }

        /// <summary>
        /// Fills the suspension popup fields. An alumno already suspended shows its stored date and
        /// trimmed motive; any other alumno shows today's short date and an empty motive.
        /// </summary>
        protected void callBackSuspension_Callback(object sender, DevExpress.Web.CallbackEventArgsBase e)
        {
            int empre = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            int IDAlumno = Convert.ToInt32(hiddenAlumno["OIDAlumno"].ToString());

            using (Modelo.MyClubEntities db = new Modelo.MyClubEntities())
            {
                // Both the id and the company must match, so an id from another company finds
                // nothing. In that case the text boxes keep whatever they held before.
                var registro = db.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == IDAlumno && ss.OidClub == empre);

                if (registro != null)
                {
                    // A null Suspendido is handled the same way as false.
                    if (registro.Suspendido.HasValue)
                    {
                        if (registro.Suspendido.Value == true)
                        {
                            txtFechaSuspension.Text = registro.FechaSuspendido.ToString();
                            txtMotivoSuspension.Text = registro.MotivoSuspendido != null ? registro.MotivoSuspendido.Trim() : "";
                        }
                        else
                        {
                            txtFechaSuspension.Text = DateTime.Now.ToShortDateString();
                            txtMotivoSuspension.Text ="";
                        }
                    }
                    else
                    {
                        txtFechaSuspension.Text = DateTime.Now.ToShortDateString();
                        txtMotivoSuspension.Text = "";
                    }
                }
            }

        }

        /// <summary>
        /// Suspends the alumno whose id is in the hidden field. It stamps the current time rather
        /// than the txtFechaSuspension text, stores the trimmed motive, and sets Suspendido true
        /// and Activo false. Nothing is saved when no record matches id and company.
        /// </summary>
        protected void btnSuspender_Click(object sender, EventArgs e)
        {
            int OIDRegistro = Convert.ToInt32(hiddenAlumno["OIDAlumno"].ToString());
            int empre = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

            using (Modelo.MyClubEntities db = new Modelo.MyClubEntities())
            {
                var registro = db.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == OIDRegistro && ss.OidClub == empre);

                if (registro != null)
                {
                    registro.FechaSuspendido = DateTime.Now;
                    registro.MotivoSuspendido = txtMotivoSuspension.Text.Trim();
                    registro.Suspendido = true;
                    registro.Activo = false;

                    db.SaveChanges();
                }
            }

            // Rebinds the grid so it shows the changed Suspendido and Activo values.
            gridAlumno.DataBind();
        }
    }
    public class Dashboard : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
