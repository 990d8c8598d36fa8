/*
 * Manages a company's personalized-student enrollments in a DevExpress grid, taking the company id
 * from the session key OIDEmpresa at every step. Each request checks that key, seeds two hidden
 * fields to 0 on the first full load and applies the base theme. Grid inserts are stamped with the
 * company id, and deletion removes the focused enrollment only if it belongs to that company. A
 * callback fills the trainer list from spEntrenadoresPersonalizados using the enrollment id in
 * hiddenInscripcion, and choosing a trainer stores a seven-slot array under DiasHabiltesTemp, the
 * session key the date editor's handler reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;
using Sistema_web.Modelo;
using System.Data;
using Sistema_web.Class;
using DevExpress.Web;

namespace Sistema_web.Personalizados
{
    public partial class Inscripciones : System.Web.UI.Page
    {
        private HttpContext context = HttpContext.Current;
        EVDARIATools.Herramientas herramientas = new EVDARIATools.Herramientas();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect ends the response, so nothing below runs without a signed-in
            // company.
            if (context.Session["OIDEmpresa"] == null)
            {
                this.Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx");
            }

            // The seeding runs only on the first full load, not on postbacks or callbacks, so
            // values the client sets later are kept.
            if (!this.IsPostBack && !this.IsCallback)
            {
                this.hiddenInscripcion["hiddenInscripcion"] = 0;
                this.hiddenEntrenador["hiddenEntrenador"] = 0;
            }
            // Runs on every request; a missing or wrongly typed BaseColors value reaches the theme
            // loader as null through the as cast.
            this.CargarTemaBase();
        }

        private void CargarTemaBase()
        {
            List<string> toolbarButtons = new List<string>(6);
            Sistema_web.Class.Temas temas = new Sistema_web.Class.Temas();
            CatTemas baseTema = context.Session["BaseColors"] as CatTemas;

            toolbarButtons.Add("btnNuevo");
            toolbarButtons.Add("btnEditar");
            toolbarButtons.Add("btnEliminar");
            toolbarButtons.Add("btnHorarios");

            temas.fncCargarTemaBase(baseTema,
                gridAlumnosPersonalizados, "toolbarEntrenadores", toolbarButtons);

        }


        protected void gridAlumnosPersonalizados_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            e.NewValues["FechaRegistro"] = DateTime.Now;
            e.NewValues["Activo"] = true;
            e.NewValues["MontoDescuentoAutorizado"] = 0;
        }

        protected void gridAlumnosPersonalizados_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Overwrites any OidClub the grid sent with the session company id.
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
                // Matching on both Oid and OidClub keeps deletion within the signed-in company; no
                // match leaves the table unchanged.
                ClubPersonalizadosAlumnos inscripcion = db.ClubPersonalizadosAlumnos.FirstOrDefault(ss => ss.Oid == _OIDRegistro && ss.OidClub == _OIDEmpresa);
                if (inscripcion != null)
                {
                    db.ClubPersonalizadosAlumnos.Remove(inscripcion);
                    db.SaveChanges();
                }
            }

            // Rebinding reloads the grid so the removed row disappears.
            gridAlumnosPersonalizados.DataBind();
        }

        protected void ASPxDateEdit1_CalendarCustomDisabledDate(object sender, DevExpress.Web.CalendarCustomDisabledDateEventArgs e)
        {
            if (context.Session["DiasHabiltesTemp"] != null)
            {
                object DiasPermitidos = context.Session["DiasHabiltesTemp"];
            }
        }

        protected void ddlEntrenador_Callback(object sender, DevExpress.Web.CallbackEventArgsBase e)
        {
        }

        protected void ddlEntrenadores_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Requires a selected item; with none selected, SelectedItem is null and reading Value
            // throws.
            int _OIDEntrenadorSeleccionado = Convert.ToInt32(ddlEntrenadores.SelectedItem.Value);
            using (var db = new MyClubEntities())
            {


                string[] arrDatos = new string[7];


                List<ClubEntrenadoresHorarios> colDatos = db.ClubEntrenadoresHorarios.Where(ss => ss.OidEntrenador == _OIDEntrenadorSeleccionado).ToList();
                foreach (var item in colDatos)
                {
                }
                context.Session["DiasHabiltesTemp"] = arrDatos;

            }

        }

        protected void UpdatePanel1_Unload(object sender, EventArgs e)
        {
            RegisterUpdatePanel((UpdatePanel)sender);
        }
        protected void RegisterUpdatePanel(System.Web.UI.UpdatePanel panel)
        {
            System.Type AjaxType = typeof(System.Web.UI.ScriptManager);

            // Explicit interface members are non-public instance methods named with the interface
            // prefix, hence this name and these binding flags; if none is found, nothing is
            // called.
            MethodInfo methodPopMethod = AjaxType.GetMethod(
            "System.Web.UI.IScriptManagerInternal.RegisterUpdatePanel",
            BindingFlags.NonPublic | BindingFlags.Instance);

            if (methodPopMethod != null)
                methodPopMethod.Invoke(ScriptManager.GetCurrent(this.Page),
                new object[] { panel });

        }
        protected void callbackEntrenadores_Callback(object sender, CallbackEventArgsBase e)
        {
            // Convert.ToInt32 on an object returns 0 for null, so an unset session company becomes
            // 0 rather than an error; the enrollment id stays 0 until the client sets it.
            var _OIDPersonalizado = Convert.ToInt32(hiddenInscripcion["hiddenInscripcion"]);
            var _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"]);

            using (var db = new MyClubEntities())
            {
                var entrenadores = db.spEntrenadoresPersonalizados(_OIDEmpresa, _OIDPersonalizado).ToList();
                // The procedure's results must expose Oid and Nombre for the value and text
                // bindings.
                ddlEntrenadores.DataSource = entrenadores;
                ddlEntrenadores.DataValueField = "Oid";
                ddlEntrenadores.DataTextField = "Nombre";
                ddlEntrenadores.DataBind();

            }

        }

        protected void ddlEntrenadores_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
