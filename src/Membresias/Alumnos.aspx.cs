/*
 * Manages the membership records of the club held in session under OIDEmpresa: creating,
 * suspending, marking as baja, deleting and grid-editing rows of ClubMembresiasAlumnos, and
 * running the automatic-charges procedure. Each handler here matches a record by both the selected
 * Oid, read from the hiddenAlumno field, and the session club. The suspension and baja popups work
 * in two steps. First a callback panel fills the popup from the selected record, then the confirm
 * button writes the flags and redirects to the same URL. Grid editing relies on the session keys
 * MemAlumBaja and MemAlumSuspendido, which CellEditorInitialize sets from one column and reads for
 * others.
 */
#region

using System;
using System.Linq;
using DevExpress.Web;
using Sistema_web.Class;
using Sistema_web.Modelo;

#endregion

namespace Sistema_web.Membresias
{
    public partial class Alumnos : System.Web.UI.Page
    {
        /// <summary>
        /// Captured when the page object is built. WebForms creates a page per request, so this is
        /// the current request's context, and every session read below goes through it.
        /// </summary>
        private System.Web.HttpContext context = System.Web.HttpContext.Current;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a club in session none of the handlers can scope their queries, so the user
            // is sent to Default.aspx. Response.Redirect ends the request here, so the theme is
            // not loaded.
            if (context.Session["OIDEmpresa"] == null)
            {
                Response.Redirect("~/Default.aspx");
            }
            else
            {
                // Runs on every request, postbacks included, so the themed controls are styled
                // each time.
                CargarTemaBase(); // Actualizar Tema
                if (!IsPostBack)
                {
                    // Zero marks that no record is selected yet. The hidden field keeps its value
                    // across postbacks, so the handlers read whatever it holds when they run.
                    hiddenAlumno["hiddenAlumno"] = 0;

                    // A postback keeps the number the popup showed, so that number is the one saved.
                    var ra = new Random();
                    // The upper bound of Next is exclusive, so the number falls in 1000–9998.
                    txtNumControl.Text = ra.Next(1000, 9999).ToString();
                }
            }
        }

        private void CargarTemaBase()
        {
            var cls = new Temas();
            // The as cast gives null when the session has no CatTemas under BaseColors, and that
            // null is passed on unchanged.
            var objTema = context.Session["BaseColors"] as CatTemas;

            // Names of the toolbar buttons of toolbarMAlumnos that the grid theming call receives
            // together with the grid. The capacity 7 matches the seven names added.
            var toolbarButtonList = new System.Collections.Generic.List<string>(7);
            toolbarButtonList.Add("btnAplicarCargos");
            toolbarButtonList.Add("btnNuevo");
            toolbarButtonList.Add("btnEditar");
            toolbarButtonList.Add("btnEliminar");
            toolbarButtonList.Add("btnSuspender");
            toolbarButtonList.Add("btnBaja");
            toolbarButtonList.Add("ExportarExcel");

            cls.fncCargarTemaBase(objTema, gridAlumnosMembrecias, "toolbarMAlumnos", toolbarButtonList);
            // The three popups get the same theme object; popupEliminar and popupPagar are not
            // passed here.
            cls.fncCargarTemaBasePopup(objTema, popupBaja);
            cls.fncCargarTemaBasePopup(objTema, popupSuspender);
            cls.fncCargarTemaBasePopup(objTema, popupNuevo);
        }

        /// <summary>
        /// Fills the suspension popup for the selected record before the user confirms. A suspended
        /// record shows its stored date and reason. Otherwise today's date, the logged-in user's
        /// email and an empty reason are prefilled. If no record matches, the fields keep their
        /// previous values.
        /// </summary>
        protected void callBackSuspension_Callback(object sender, CallbackEventArgsBase e)
        {
            var _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            var _OIDAlumno = Convert.ToInt32(hiddenAlumno["hiddenAlumno"].ToString());
            using (var dbContext = new MyClubEntities())
            {
                var membresiaSuspencion = dbContext.ClubMembresiasAlumnos.FirstOrDefault(ss => ss.Oid==_OIDAlumno && ss.OidClub == _OIDEmpresa);
                if (membresiaSuspencion != null)
                {
                    // A null Suspendido is handled like false, and both of those branches prefill
                    // the same values.
                    if (membresiaSuspencion.Suspendido != null)
                    {
                        if (membresiaSuspencion.Suspendido.Value == true)
                        {
                            // Only the date and reason are set here, so txtUsuarioSuspension keeps
                            // whatever it held before.
                            txtFechaSuspension.Text = membresiaSuspencion.FechaSuspension.ToString();
                            txtMotivoSuspension.Text = membresiaSuspencion.MotivoSuspension != null ? membresiaSuspencion.MotivoSuspension.Trim() : "";
                        }
                        else
                        {
                            // Expects an OpeUsuarios under UsuarioLogeado. Otherwise the as cast
                            // gives null and the Correo access then throws.
                            var user = context.Session["UsuarioLogeado"] as OpeUsuarios;
                            txtFechaSuspension.Text = DateTime.Now.ToShortDateString();
                            txtUsuarioSuspension.Text = user.Correo.Trim();
                            txtMotivoSuspension.Text = "";
                        }
                    }
                    else
                    {
                        var user = context.Session["UsuarioLogeado"] as OpeUsuarios;
                        txtFechaSuspension.Text = DateTime.Now.ToShortDateString();
                        txtUsuarioSuspension.Text = user.Correo.Trim();
                        txtMotivoSuspension.Text = "";
                    }
                }
            }
        }

        protected void gridAlumnosMembrecias_DataBound(object sender, EventArgs e)
        {
        }

        protected void btnAgregarEditar_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the suspension for the selected record of the session club. The stored date is
        /// the server's current time and the stored user is the session OIDUsuario, so only the
        /// reason typed in the popup is saved. Activo is cleared together with setting Suspendido.
        /// </summary>
        protected void btnSuspender_Click(object sender, EventArgs e)
        {
            var _OIDRegistro = Convert.ToInt32(hiddenAlumno["hiddenAlumno"].ToString());
            var _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            using (var dbContext = new MyClubEntities())
            {
                var membresiaSuspencion = dbContext.ClubMembresiasAlumnos.FirstOrDefault(ss => ss.Oid == _OIDRegistro && ss.OidClub == _OIDEmpresa);
                if (membresiaSuspencion != null)
                {
                    var OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
                    membresiaSuspencion.FechaSuspension = DateTime.Now;
                    membresiaSuspencion.MotivoSuspension = txtMotivoSuspension.Text.Trim();
                    membresiaSuspencion.Suspendido = true;
                    membresiaSuspencion.Activo = false;
                    membresiaSuspencion.UsuarioSuspension = OIDUsuario;
                    dbContext.SaveChanges();
                }
            }
            // Redirecting to the same URL reloads the page with a GET, so Page_Load runs its
            // first-load branch again and the grid shows the change. The redirect happens even
            // when no record matched.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Deletes the selected membership only when the student has no charge or payment rows.
        /// Otherwise the record is suspended instead, using the reason typed in the suspension box.
        /// </summary>
        protected void btnEliminarAlumno_Click(object sender, EventArgs e)
        {
            var _OIDRegistro = Convert.ToInt32(hiddenAlumno["hiddenAlumno"].ToString());
            var _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            using (var dbContext = new MyClubEntities())
            {
                var oMembreciasAlumno = dbContext.ClubMembresiasAlumnos.FirstOrDefault(ss => ss.Oid == _OIDRegistro && ss.OidClub == _OIDEmpresa);
                if (oMembreciasAlumno != null)
                {
                    //Verificamos si alumno tiene movimientos
                    var OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
                    // Matched on the student id OidAlumno, not on the membership Oid or the club,
                    // so a movement of that student under any membership counts. For example, a
                    // student with one charge row gets suspended, while one with none is removed.
                    var oCargosAbonos =
                        dbContext.ClubAlumnosCargosAbonos.Where(ss => ss.OIDAlumno == oMembreciasAlumno.OidAlumno).
                            ToList();
                    if (oCargosAbonos.Count > 0)
                    {
                        oMembreciasAlumno.FechaSuspension = DateTime.Now;
                        oMembreciasAlumno.MotivoSuspension = txtMotivoSuspension.Text.Trim();
                        oMembreciasAlumno.Suspendido = true;
                        oMembreciasAlumno.Activo = false;
                        oMembreciasAlumno.UsuarioSuspension = OIDUsuario;
                        dbContext.SaveChanges();
                    }
                    else
                    {
                        dbContext.ClubMembresiasAlumnos.Remove(oMembreciasAlumno);
                        dbContext.SaveChanges();
                    }
                }
            }
            // As after suspending, the reload shows either the removal or the suspension.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Same two-step pattern as the suspension callback, applied to baja. It shows the stored
        /// date and reason when Baja is true. Otherwise it prefills today's date, the logged-in
        /// user's email and an empty reason. A null Baja counts as false.
        /// </summary>
        protected void callbackBaja_Callback(object sender, CallbackEventArgsBase e)
        {
            var _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            var _OIDAlumno = Convert.ToInt32(hiddenAlumno["hiddenAlumno"].ToString());
            using (var dbContext = new MyClubEntities())
            {
                var membresiaBaja = dbContext.ClubMembresiasAlumnos.FirstOrDefault(ss => ss.Oid==_OIDAlumno && ss.OidClub == _OIDEmpresa);
                if (membresiaBaja != null)
                {
                    if (membresiaBaja.Baja != null)
                    {
                        if (membresiaBaja.Baja.Value == true)
                        {
                            txtFechaBaja.Text = membresiaBaja.FechaBaja.ToString();
                            txtMotivoBaja.Text = membresiaBaja.MotivoBaja != null ? membresiaBaja.MotivoBaja.Trim() : "";
                        }
                        else
                        {
                            var user = context.Session["UsuarioLogeado"] as OpeUsuarios;
                            txtFechaBaja.Text = DateTime.Now.ToShortDateString();
                            txtUsuarioBaja.Text = user.Correo.Trim();
                            txtMotivoBaja.Text = "";
                        }
                    }
                    else
                    {
                        var user = context.Session["UsuarioLogeado"] as OpeUsuarios;
                        txtFechaBaja.Text = DateTime.Now.ToShortDateString();
                        txtUsuarioBaja.Text = user.Correo.Trim();
                        txtMotivoBaja.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Records the baja on the selected record: the current server time, the typed reason and
        /// the session user are stored and Activo is cleared. Then the page reloads.
        /// </summary>
        protected void btnConfirmarBaja_Click(object sender, EventArgs e)
        {
            using (var dbContext = new MyClubEntities())
            {
                var _OIDRegistro = Convert.ToInt32(hiddenAlumno["hiddenAlumno"].ToString());
                var _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
                var membresiaBaja = dbContext.ClubMembresiasAlumnos.FirstOrDefault(ss => ss.Oid == _OIDRegistro && ss.OidClub == _OIDEmpresa);
                if (membresiaBaja != null)
                {
                    var OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
                    membresiaBaja.FechaBaja = DateTime.Now;
                    membresiaBaja.MotivoBaja = txtMotivoBaja.Text.Trim();
                    membresiaBaja.Baja = true;
                    membresiaBaja.Activo = false;
                    membresiaBaja.UsuarioBaja = OIDUsuario;
                    dbContext.SaveChanges();
                }
            }
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Keeps Activo false on rows that are going out of service or are already suspended when
        /// edited in the grid. Baja is read from the new values but Suspendido from the old ones,
        /// so ticking Suspendido in the same edit does not clear Activo. Example: old Activo true
        /// and new Baja true means Activo is saved as false. Old Suspendido false and new
        /// Suspendido true leaves Activo unchanged.
        /// </summary>
        protected void gridAlumnosMembrecias_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // A flag that was never set (null) reads as false.
            var Activo = (e.OldValues["Activo"] as bool?) == true;
            var Baja = (e.NewValues["Baja"] as bool?) == true;
            var Suspendido = (e.OldValues["Suspendido"] as bool?) == true;
            if (Baja && Activo)
            {
                e.NewValues["Activo"] = false;
            }
            if (Suspendido && Activo)
            {
                e.NewValues["Activo"] = false;
            }
        }

        protected void gridAlumnosMembrecias_StartRowEditing(object sender, DevExpress.Web.Data.ASPxStartRowEditingEventArgs e)
        {

        }

        /// <summary>
        /// Sets per-column editor state when a grid row enters edit mode. The Baja and Suspendido
        /// columns store the row's flag in session, and the reason, date and user columns read that
        /// flag back. They therefore depend on those two columns being initialized first in the
        /// same pass; otherwise a value left from an earlier row is used.
        /// </summary>
        protected void gridAlumnosMembrecias_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.FieldName == "NumeroControlAsistencia")
            {
                // Client-side script puts the cursor in the control-number editor when the editor
                // is created.
                e.Editor.SetClientSideEventHandler("Init", @"function(s, e) { s.Focus(); }");
            }
            if (e.Column.FieldName == "Baja")
            {
                // A null or empty value stores false, so a row with no flag makes the dependent
                // editors read-only.
                if (e.Value != null && e.Value.ToString() != "")
                {
                    var Editar = Convert.ToBoolean(e.Value);
                    context.Session["MemAlumBaja"] = Editar;
                }
                else
                {
                    context.Session["MemAlumBaja"] = false;
                }
            }
            if (e.Column.FieldName == "Suspendido")
            {
                if (e.Value != null && e.Value.ToString() != "")
                {
                    var Editar = Convert.ToBoolean(e.Value);
                    context.Session["MemAlumSuspendido"] = Editar;
                }
                else
                {
                    context.Session["MemAlumSuspendido"] = false;
                }
            }

            if (e.Column.FieldName == "MotivoSuspension")
            {
                // When the cell value is null, the ReadOnly state is left as the editor had it.
                // Convert.ToBoolean of a missing session entry gives false.
                if (e.Value != null)
                {
                    var Editar = Convert.ToBoolean(context.Session["MemAlumSuspendido"]);
                    if (Editar)
                    {
                        e.Editor.ReadOnly = false;
                    }
                    else
                    {
                        e.Editor.ReadOnly = true;
                    }
                }
            }

            if (e.Column.FieldName == "FechaSuspension")
            {
                if (e.Value != null)
                {
                    var Editar = Convert.ToBoolean(context.Session["MemAlumSuspendido"]);
                    if (Editar)
                    {
                        e.Editor.ReadOnly = false;
                    }
                    else
                    {
                        e.Editor.ReadOnly = true;
                    }
                }
            }

            if (e.Column.FieldName == "MotivoBaja")
            {
                if (e.Value != null)
                {
                    var Editar = Convert.ToBoolean(context.Session["MemAlumBaja"]);
                    if (Editar)
                    {
                        e.Editor.ReadOnly = false;
                    }
                    else
                    {
                        e.Editor.ReadOnly = true;
                    }
                }
            }

            if (e.Column.FieldName == "FechaBaja")
            {
                if (e.Value != null)
                {
                    var Editar = Convert.ToBoolean(context.Session["MemAlumBaja"]);
                    if (Editar)
                    {
                        e.Editor.ReadOnly = false;
                    }
                    else
                    {
                        e.Editor.ReadOnly = true;
                    }
                }
            }

            // The user column is never editable. When the row is in baja, its value is replaced by
            // the current session user, so saving the edit records that user.
            if (e.Column.FieldName == "UsuarioBaja")
            {
                if (e.Value != null)
                {
                    var Editar = Convert.ToBoolean(context.Session["MemAlumBaja"]);
                    if (Editar)
                    {
                        var OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
                        e.Editor.ReadOnly = true;
                        e.Editor.Value = OIDUsuario;
                    }
                    else
                    {
                        e.Editor.ReadOnly = true;
                    }
                }
            }

            // Works the same as UsuarioBaja, but is driven by the suspension flag.
            if (e.Column.FieldName == "UsuarioSuspension")
            {
                if (e.Value != null)
                {
                    var Editar = Convert.ToBoolean(context.Session["MemAlumSuspendido"]);
                    if (Editar)
                    {
                        var OIDUsuario = Convert.ToInt32(context.Session["OIDUsuario"].ToString());
                        e.Editor.ReadOnly = true;
                        e.Editor.Value = OIDUsuario;
                    }
                    else
                    {
                        e.Editor.ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one membership for the session club from the new-member popup. It expects an
        /// item selected in both combo boxes and an integer in txtNumControl. An empty discount box
        /// stores 0, while any other text must parse as a decimal. New rows always start neither
        /// suspended nor in baja, with FechaAlta and FechaRegistro both set to the current time.
        /// </summary>
        private void SaveNewMembresiasAlumnos()
        {
            using (var dbContext = new MyClubEntities())
            {
                var oMembrecias = new ClubMembresiasAlumnos();
                oMembrecias.OidAlumno = Convert.ToInt32(ddlAlumnos.SelectedItem.Value);
                oMembrecias.OidClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
                oMembrecias.OidMembresia = Convert.ToInt32(ddlTipoMembrecia.SelectedItem.Value);
                oMembrecias.Activo = chkActivo.Checked;
                oMembrecias.Baja = false;
                oMembrecias.FechaAlta = DateTime.Now;
                oMembrecias.FechaRegistro = DateTime.Now;
                oMembrecias.NumeroControlAsistencia = Convert.ToInt32(txtNumControl.Text.Trim());
                oMembrecias.Suspendido = false;
                oMembrecias.MontoDescuentoAutorizado = txtDescuentoAutorizado.Text.Trim() == string.Empty ? 0 : Convert.ToDecimal(txtDescuentoAutorizado.Text);
                dbContext.ClubMembresiasAlumnos.Add(oMembrecias);
                dbContext.SaveChanges();
            }
        }

        protected void btnGuardarNuevo_Click(object sender, EventArgs e)
        {
            // Saving comes before the new number is drawn, so the stored row carries the number
            // that was on screen.
            SaveNewMembresiasAlumnos();
            // The next holder added gets a number of its own.
            txtNumControl.Text = new Random().Next(1000, 9999).ToString();
        }

        /// <summary>
        /// Runs Sp_ClubCargosAutomaticosPorAcademia for the session club through the entity
        /// context. Unlike the other confirm handlers, it does not redirect afterward.
        /// </summary>
        protected void btnConfirmarPagar_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            using (var dbContext = new MyClubEntities())
            {
                var _OIDEmpresa = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
                dbContext.Sp_ClubCargosAutomaticosPorAcademia(_OIDEmpresa);
            }
        }
    }
}
