/*
 * Serves a club's student registration form, used both to enroll a new student and to update an
 * existing one. On the first request it reads the Club and UDPoNEW query values, sets the club's
 * sport background and logo, and then either prepares a blank form with a freshly generated NIP or
 * fills the form from the student whose id is in session. btnGuardar_Click writes a ClubAlumnos
 * row with any uploaded documents, links the chosen memberships through ClubMembresiasAlumnos and
 * ClubPersonalizadosAlumnos, queues a confirmation e-mail in a separate WatchDog table, and
 * redirects to the thank-you page. The radio handlers switch which membership dropdown is visible,
 * and btnguardarpaso2_ServerClick repeats the new-student insert without documents or tutor data.
 */
using Sistema_web.Modelo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web.Inscripciones
{
    public partial class Alumnos : System.Web.UI.Page
    {
        /// <summary>
        /// Helper instance shared by both load paths; it turns stored byte arrays (logo, images,
        /// PDFs) into URLs that Image controls and iframes use as their source.
        /// </summary>
        private TCITools.Herramientas oHerra = new TCITools.Herramientas();
        /// <summary>
        /// Runs only on the first request; on postbacks the controls keep their ViewState, so the
        /// user's edits are not overwritten by a reload.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A missing or empty Club parameter sends the user back to the menu;
                // Response.Redirect with one argument ends the response, so the ToString call
                // below never runs on a null code.
                if (Request.QueryString["Club"] == "" || Request.QueryString["Club"] == null)
                {
                    Response.Redirect("~/Inscripciones/Menu.aspx");
                }
                // The background image is set before either load path, so it appears for both new
                // and updated students.
                CargarDatosClub(Request.QueryString["Club"].ToString());
                // Only the student that Menu verified (club code, NIP and CURP or e-mail) is loaded.
                if (Request.QueryString["UDPoNEW"] != "UDP" || Session["OIDAlumnoInscripcion"] == null)
                {
                    // Any mode other than "UDP", or "UDP" without a student id in session, falls
                    // back to the blank new-student form; e.g. UDPoNEW=NEW or an expired session
                    // both land here.
                    CargarDatos();
                }
                else
                {
                    // The session id is a boxed object that Convert.ToInt32 unboxes;
                    // NIPInscripcion must be present whenever the id is, because ToString on a
                    // missing entry throws.
                    int IDAlumno = Convert.ToInt32(Session["OIDAlumnoInscripcion"]);
                    string strNIP = Session["NIPInscripcion"].ToString();
                    txtNIP.Text = strNIP.Trim();
                    // The stored NIP is put back into txtNIP before the record loads, so saving
                    // keeps the student's NIP instead of producing a new one as the blank form
                    // does.
                    CargarDatos(IDAlumno);
                }
            }
        }
        /// <summary>
        /// Looks up the club by its code and picks the sport background from its OidDisciplina; an
        /// unknown code or a discipline with no case leaves imgDeporte with the image set in the
        /// markup.
        /// </summary>
        private void CargarDatosClub(string Club)
        {
            using (MyClubEntities ctx = new MyClubEntities())
            {
                ClubClubs oClub = ctx.ClubClubs.FirstOrDefault(ss => ss.CodigoClub == Club);
                if (oClub != null)
                {
                    // Several discipline ids share one image; a discipline with no case here keeps
                    // the default picture with no error.
                    switch (oClub.OidDisciplina)
                    {
                        case 100:
                            imgDeporte.ImageUrl = "images/bg-02.jpg";
                            break;
                        case 101:
                            imgDeporte.ImageUrl = "images/bg-03.jpg";
                            break;
                        case 102:
                            imgDeporte.ImageUrl = "images/bg-02.jpg";
                            break;
                        case 103:
                            imgDeporte.ImageUrl = "images/bg-07.jpg";
                            break;
                        case 104:
                            imgDeporte.ImageUrl = "images/bg-02.jpg";
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the blank form for a new registration: a fresh NIP, the club logo, and the two
        /// membership dropdowns filled from the club's academy memberships and custom plans, hiding
        /// whichever kind the club does not offer.
        /// </summary>
        private void CargarDatos()
        {
            using (MyClubEntities ctx = new MyClubEntities())
            {
                // Runs before the club lookup, so a NIP is shown even when the club code matches
                // no club.
                AutoGenerarNIP();
                // Mono's TextBox renders no value in Date mode: the dates stay plain text (aaaa-mm-dd).
                string CodigoClub = Request.QueryString["Club"];
                ClubClubs oClub = ctx.ClubClubs.FirstOrDefault(ss => ss.CodigoClub == CodigoClub);
                if (oClub != null)
                {
                    imgLogoClub.ImageUrl = oHerra.ByteArrayToUrl(oClub.LogoTipo);
                    // ToList runs the query now, inside the using block, so the list is complete
                    // before the context is disposed and can still be bound by DataBind.
                    var olMem = ctx.ClubMembresias.Where(ss => ss.OidClub == oClub.OidClub).ToList();
                    if (olMem.Count > 0)
                    {
                        ddlMembreciaAcademia.DataSource = olMem;
                        ddlMembreciaAcademia.DataValueField = "Oid";
                        ddlMembreciaAcademia.DataTextField = "Descripcion";
                        ddlMembreciaAcademia.DataBind();
                    }
                    else
                    {
                        // Without academy memberships the academy option and the "both" option are
                        // hidden, because "both" needs one item from each list.
                        divMembreciaAcademia.Visible = false;
                        chkAcademia.Visible = false;
                        chkAmbas.Visible = false;
                    }
                    var olPer = ctx.ClubPersonalizados.Where(ss => ss.OidClub == oClub.OidClub).ToList();
                    if (olPer.Count > 0)
                    {
                        ddlMembreciaPersonalizada.DataSource = olPer;
                        ddlMembreciaPersonalizada.DataValueField = "Oid";
                        ddlMembreciaPersonalizada.DataTextField = "Nombre";
                        ddlMembreciaPersonalizada.DataBind();
                    }
                    else
                    {
                        // Same rule for custom plans: without them neither the custom option nor
                        // "both" can be chosen.
                        divMembreciaPersonalizado.Visible = false;
                        chkPersonalizado.Visible = false;
                        chkAmbas.Visible = false;
                    }
                    // When only one kind exists it is preselected and only its dropdown shown, so
                    // the user need not pick the single available option; if both lists are empty,
                    // neither branch below matches and nothing is preselected.
                    if (!chkAmbas.Visible)
                    {
                        // Only academy memberships exist: the academy radio is checked and only
                        // its dropdown is shown.
                        if(chkAcademia.Visible && !chkPersonalizado.Visible)
                        {
                            ddlMembreciaAcademia.Visible = true;
                            chkAcademia.Checked = true;
                            divMembreciaAcademia.Visible = true;
                            divMembreciaPersonalizado.Visible = false;
                        }
                        // Only custom plans exist: the custom radio is checked and only its
                        // dropdown is shown.
                        if (!chkAcademia.Visible && chkPersonalizado.Visible)
                        {
                            chkPersonalizado.Visible = true;
                            chkPersonalizado.Checked = true;
                            divMembreciaAcademia.Visible = false;
                            divMembreciaPersonalizado.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the form according to UDPoNEW: "UDP" updates the student whose id is in session,
        /// "NEW" inserts one; both may add membership link rows and queue an e-mail, and every
        /// path, including an unknown club or mode, ends at the redirect to the thank-you page.
        /// </summary>
        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            using (MyClubEntities ctx = new MyClubEntities())
            {
                string CodigoClub = Request.QueryString["Club"];
                // Stays 0 when the club code is not found, so the redirect then carries CLUB=0 and
                // nothing is saved.
                int OIDClub = 0;
                ClubClubs ClubClub = ctx.ClubClubs.FirstOrDefault(ss => ss.CodigoClub == CodigoClub);
                if (ClubClub != null)
                {
                    OIDClub = ClubClub.OidClub;
                    // Only "UDP" and "NEW" are handled; any other value, including a missing
                    // parameter, saves nothing.
                    string strUDPoNEW = Request.QueryString["UDPoNEW"];

                    switch (strUDPoNEW)
                    {
                        //ACTUALIZAR DATOS
                        case "UDP":
                            {
                                int OIDAlumno = Convert.ToInt32(Session["OIDAlumnoInscripcion"]);
                                // The match also requires the same OidClub, so a session id that
                                // belongs to another club finds no row; the update and its e-mail
                                // are then skipped.
                                var oUdpClubAlumno = ctx.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == OIDAlumno && ss.OidClub == OIDClub);
                                if (oUdpClubAlumno != null)
                                {
                                    oUdpClubAlumno.Apellidos = txtApellidos.Text.Trim();
                                    // Optional text fields store null instead of an empty string;
                                    // e.g. a comment of "   " trims to "" and is saved as null.
                                    oUdpClubAlumno.ComentariosTutor = txtComentariosTutor.Text.Trim() == string.Empty ? null : txtComentariosTutor.Text.Trim();
                                    oUdpClubAlumno.CorreoElectronico = txtCorreoElectronico.Text.Trim() == string.Empty ? null : txtCorreoElectronico.Text.Trim();
                                    oUdpClubAlumno.CURP = txtCurp.Text.Trim() == string.Empty ? null : txtCurp.Text.Trim();
                                    // An empty or unparsable date makes Convert.ToDateTime throw
                                    // before SaveChanges, so none of the edits are stored.
                                    oUdpClubAlumno.FechaIngreso = Convert.ToDateTime(txtFechaIngreso.Text);
                                    oUdpClubAlumno.FechaNacimiento = Convert.ToDateTime(txtFechaNacimiento.Text);
                                    // FechaRegistro is overwritten with the time of this update
                                    // rather than keeping the first registration time.
                                    oUdpClubAlumno.FechaRegistro = DateTime.Now;
                                    oUdpClubAlumno.Sexo = Convert.ToInt32(ddlGenero.SelectedItem.Value);
                                    #region Picture,PDF
                                    // A file control with no upload has an empty FileBytes array,
                                    // so the stored document is kept unless a new file is sent.
                                    if (fileUpCurp.FileBytes.Length != 0)
                                    {
                                        if (fileUpCurp.PostedFile.ContentType.StartsWith("image"))
                                        { oUdpClubAlumno.ImagenCURP = fileUpCurp.FileBytes; }
                                        else
                                        { oUdpClubAlumno.PDFCURP = fileUpCurp.FileBytes; }
                                    }
                                    if (fileUpActaNacimiento.FileBytes.Length != 0)
                                    {
                                        if (fileUpActaNacimiento.PostedFile.ContentType.StartsWith("image"))
                                        { oUdpClubAlumno.ImagenActaNacimiento = fileUpActaNacimiento.FileBytes; }
                                        else
                                        { oUdpClubAlumno.PDFActaNacimiento = fileUpActaNacimiento.FileBytes; }
                                    }
                                    if (fuINETutor.FileBytes.Length != 0)
                                    {
                                        if (fuINETutor.PostedFile.ContentType.StartsWith("image"))
                                        { oUdpClubAlumno.INETutor = fuINETutor.FileBytes; }
                                        else
                                        { oUdpClubAlumno.INETutorPDF = fuINETutor.FileBytes; }
                                    }
                                    if (fuFotoAlumno.FileBytes.Length != 0)
                                    {
                                        if (fuFotoAlumno.PostedFile.ContentType.StartsWith("image"))
                                        { oUdpClubAlumno.FotoAlumno = fuFotoAlumno.FileBytes; }
                                        else
                                        { oUdpClubAlumno.PDFAlumno = fuFotoAlumno.FileBytes; }
                                    }
                                    if (fuIdentificacion.FileBytes.Length != 0)
                                    {
                                        if (fuIdentificacion.PostedFile.ContentType.StartsWith("image"))
                                        { oUdpClubAlumno.IdentificacionAlumno = fuIdentificacion.FileBytes; }
                                        else
                                        { oUdpClubAlumno.PDFIdentificacionAlumno = fuIdentificacion.FileBytes; }
                                    }
                                    #endregion
                                    // Medical and school data follow the same trim-then-null rule
                                    // as the other optional fields.
                                    oUdpClubAlumno.TipoServicioMedico = txtTipoServiciosMedicos.Text.Trim() == string.Empty ? null : txtTipoServiciosMedicos.Text.Trim();
                                    oUdpClubAlumno.PolizaServicioMedico = txtPolizaServiciosMedicos.Text.Trim() == string.Empty ? null : txtPolizaServiciosMedicos.Text.Trim();
                                    oUdpClubAlumno.InstitucionEdicativa = txtInstitucion.Text.Trim() == string.Empty ? null : txtInstitucion.Text.Trim();
                                    oUdpClubAlumno.InstitucionEntrenador = txtInstitucionEntrenador.Text.Trim() == string.Empty ? null : txtInstitucionEntrenador.Text.Trim();
                                    oUdpClubAlumno.InstitucionTelefono = txtInstitucionTelefono.Text.Trim() == string.Empty ? null : txtInstitucionTelefono.Text.Trim();
                                    // txtNIP was filled from session on load, so the NIP stays the
                                    // same unless the user edits the field.
                                    oUdpClubAlumno.NIP = txtNIP.Text.Trim() == string.Empty ? null : txtNIP.Text.Trim();
                                    oUdpClubAlumno.Nombre = txtNombreAlumno.Text.Trim() == string.Empty ? null : txtNombreAlumno.Text.Trim();
                                    oUdpClubAlumno.TelFijo = txtTelefonoFijo.Text.Trim() == string.Empty ? null : txtTelefonoFijo.Text.Trim();
                                    oUdpClubAlumno.TelMovil = txtTelefonoMovil.Text.Trim() == string.Empty ? null : txtTelefonoMovil.Text.Trim();
                                    oUdpClubAlumno.TutorCorreoElectronico = txtCorreoElectronicoTutor.Text.Trim() == string.Empty ? null : txtCorreoElectronicoTutor.Text.Trim();
                                    oUdpClubAlumno.TutorNombre = txtNombreTutor.Text.Trim() == string.Empty ? null : txtNombreTutor.Text.Trim();
                                    oUdpClubAlumno.TutorTelFijo = txtTelefonoFijoTutor.Text.Trim() == string.Empty ? null : txtTelefonoFijoTutor.Text.Trim();
                                    oUdpClubAlumno.TutorTelMovil = txtTelefonoMovilTutor.Text.Trim() == string.Empty ? null : txtTelefonoMovilTutor.Text.Trim();
                                    // The membership choice is applied only when the student has
                                    // none yet; once TipoDisciplina or TipoPersonalizado is set,
                                    // the radio buttons are ignored on update and the else branch
                                    // saves only the field edits.
                                    if (oUdpClubAlumno.TipoDisciplina == null && oUdpClubAlumno.TipoPersonalizado == null)
                                    {
                                        // OIDTipoAlumno records the kind chosen: 1 academy, 2
                                        // custom, 3 both; the checks run in this order, so if more
                                        // than one radio were checked, the last matching branch
                                        // sets the value.
                                        if (chkAcademia.Checked)
                                        {
                                            oUdpClubAlumno.TipoDisciplina = Convert.ToInt32(ddlMembreciaAcademia.SelectedItem.Value);
                                            oUdpClubAlumno.OIDTipoAlumno = 1;
                                        }
                                        if (chkPersonalizado.Checked)
                                        {
                                            oUdpClubAlumno.TipoPersonalizado = Convert.ToInt32(ddlMembreciaPersonalizada.SelectedItem.Value);
                                            oUdpClubAlumno.OIDTipoAlumno = 2;

                                        }
                                        if (chkAmbas.Checked)
                                        {
                                            oUdpClubAlumno.TipoDisciplina = Convert.ToInt32(ddlMembreciaAcademia.SelectedItem.Value);
                                            oUdpClubAlumno.TipoPersonalizado = Convert.ToInt32(ddlMembreciaPersonalizada.SelectedItem.Value);
                                            oUdpClubAlumno.OIDTipoAlumno = 3;
                                        }
                                        // The student row is saved first; each link row below is
                                        // then saved by its own call.
                                        ctx.SaveChanges();

                                        Random randomizerN = new Random();

                                        if (chkAcademia.Checked || chkAmbas.Checked)
                                        {
                                            ClubMembresiasAlumnos olMemAl = new ClubMembresiasAlumnos();
                                            olMemAl.Activo = true;
                                            olMemAl.FechaAlta = DateTime.Now;
                                            olMemAl.FechaRegistro = DateTime.Now;
                                            // Random.Next excludes its upper bound, so the
                                            // attendance control number is a four-digit value from
                                            // 1000 to 9998.
                                            olMemAl.NumeroControlAsistencia = randomizerN.Next(1000, 9999);
                                            olMemAl.OidAlumno = OIDAlumno;
                                            olMemAl.OidClub = OIDClub;
                                            olMemAl.OidMembresia = Convert.ToInt32(ddlMembreciaAcademia.SelectedItem.Value);

                                            ctx.ClubMembresiasAlumnos.Add(olMemAl);
                                            ctx.SaveChanges();
                                        }

                                        // With "both" selected, this block and the academy block
                                        // above both run, giving the student one academy link and
                                        // one custom link.
                                        if (chkPersonalizado.Checked || chkAmbas.Checked)
                                        {
                                            ClubPersonalizadosAlumnos olPerAl = new ClubPersonalizadosAlumnos();
                                            olPerAl.Activo = true;
                                            olPerAl.FechaAlta = DateTime.Now;
                                            olPerAl.FechaRegistro = DateTime.Now;
                                            olPerAl.NumeroControlAsistencua = randomizerN.Next(1000, 9999);
                                            olPerAl.OidAlumno = OIDAlumno;
                                            olPerAl.OidClub = OIDClub;
                                            olPerAl.OidPersonalizado = Convert.ToInt32(ddlMembreciaPersonalizada.SelectedItem.Value);

                                            ctx.ClubPersonalizadosAlumnos.Add(olPerAl);
                                            ctx.SaveChanges();
                                        }
                                    }
                                    else
                                    {
                                        // Existing membership: only the field changes are saved
                                        // and no link rows are added.
                                        ctx.SaveChanges();
                                    }
                                    //Mandar correo
                                    EnviarCorreos(txtCorreoElectronico.Text.Trim(),"Actualizaste tus datos correctamente");
                                }
                                // The update confirmation is queued only when the student row was
                                // found; control then leaves the switch and reaches the redirect.
                                break;
                            }
                        //NUEVOS DATOS
                        case "NEW":
                            {
                                // Builds and inserts a new student for the club; unlike the update
                                // path, the chosen membership is always applied.
                                ClubAlumnos AddAlumnoClub = new ClubAlumnos();
                                // The student takes the club's discipline; Convert.ToInt32 turns a
                                // null OidDisciplina into 0.
                                int oidDisciplina = Convert.ToInt32(ClubClub.OidDisciplina);
                                #region Agregando valores
                                // Format "N" gives 32 hex digits with no hyphens; this value is
                                // how the row is found again after saving, since OIDAlumnos is not
                                // set here and is read back from the stored row.
                                string Guid = System.Guid.NewGuid().ToString("N");
                                AddAlumnoClub.OidClub = OIDClub;
                                AddAlumnoClub.Guid = Guid;
                                AddAlumnoClub.Sexo = Convert.ToInt32(ddlGenero.SelectedItem.Value);
                                AddAlumnoClub.OidDisciplina = oidDisciplina;
                                AddAlumnoClub.Apellidos = txtApellidos.Text.Trim() == string.Empty ? null : txtApellidos.Text.Trim();
                                AddAlumnoClub.ComentariosTutor = txtComentariosTutor.Text.Trim() == string.Empty ? null : txtComentariosTutor.Text.Trim();
                                AddAlumnoClub.CorreoElectronico = txtCorreoElectronico.Text.Trim() == string.Empty ? null : txtCorreoElectronico.Text.Trim();
                                AddAlumnoClub.CURP = txtCurp.Text.Trim() == string.Empty ? null : txtCurp.Text.Trim();
                                AddAlumnoClub.FechaIngreso = Convert.ToDateTime(txtFechaIngreso.Text);
                                AddAlumnoClub.FechaNacimiento = Convert.ToDateTime(txtFechaNacimiento.Text);
                                AddAlumnoClub.FechaRegistro = DateTime.Now;
                                AddAlumnoClub.InstitucionEdicativa = txtInstitucion.Text.Trim() == string.Empty ? null : txtInstitucion.Text.Trim();
                                AddAlumnoClub.InstitucionEntrenador = txtInstitucionEntrenador.Text.Trim() == string.Empty ? null : txtInstitucionEntrenador.Text.Trim();
                                AddAlumnoClub.InstitucionTelefono = txtInstitucionTelefono.Text.Trim() == string.Empty ? null : txtInstitucionTelefono.Text.Trim();
                                AddAlumnoClub.NIP = txtNIP.Text.Trim() == string.Empty ? null : txtNIP.Text.Trim();
                                AddAlumnoClub.Nombre = txtNombreAlumno.Text.Trim() == string.Empty ? null : txtNombreAlumno.Text.Trim();
                                AddAlumnoClub.TelFijo = txtTelefonoFijo.Text.Trim() == string.Empty ? null : txtTelefonoFijo.Text.Trim();
                                AddAlumnoClub.TelMovil = txtTelefonoMovil.Text.Trim() == string.Empty ? null : txtTelefonoMovil.Text.Trim();
                                AddAlumnoClub.TutorCorreoElectronico = txtCorreoElectronicoTutor.Text.Trim() == string.Empty ? null : txtCorreoElectronicoTutor.Text.Trim();
                                AddAlumnoClub.TutorNombre = txtNombreTutor.Text.Trim() == string.Empty ? null : txtNombreTutor.Text.Trim();
                                AddAlumnoClub.TutorTelFijo = txtTelefonoFijoTutor.Text.Trim() == string.Empty ? null : txtTelefonoFijoTutor.Text.Trim();
                                AddAlumnoClub.TutorTelMovil = txtTelefonoMovilTutor.Text.Trim() == string.Empty ? null : txtTelefonoMovilTutor.Text.Trim();
                                AddAlumnoClub.TipoServicioMedico = txtTipoServiciosMedicos.Text.Trim() == string.Empty ? null : txtTipoServiciosMedicos.Text.Trim();
                                AddAlumnoClub.PolizaServicioMedico = txtPolizaServiciosMedicos.Text.Trim() == string.Empty ? null : txtPolizaServiciosMedicos.Text.Trim();
                                #region Picture,PDF
                                // Same upload rule as the update path: no upload leaves both
                                // columns null, and the MIME type picks the image or the PDF
                                // column.
                                if (fileUpCurp.FileBytes.Length != 0)
                                {
                                    if (fileUpCurp.PostedFile.ContentType.StartsWith("image"))
                                    { AddAlumnoClub.ImagenCURP = fileUpCurp.FileBytes; }
                                    else
                                    { AddAlumnoClub.PDFCURP = fileUpCurp.FileBytes; }
                                }
                                if (fileUpActaNacimiento.FileBytes.Length != 0)
                                {
                                    if (fileUpActaNacimiento.PostedFile.ContentType.StartsWith("image"))
                                    { AddAlumnoClub.ImagenActaNacimiento = fileUpActaNacimiento.FileBytes; }
                                    else
                                    { AddAlumnoClub.PDFActaNacimiento = fileUpActaNacimiento.FileBytes; }
                                }
                                if (fuINETutor.FileBytes.Length != 0)
                                {
                                    if (fuINETutor.PostedFile.ContentType.StartsWith("image"))
                                    { AddAlumnoClub.INETutor = fuINETutor.FileBytes; }
                                    else
                                    { AddAlumnoClub.INETutorPDF = fuINETutor.FileBytes; }
                                }
                                if (fuFotoAlumno.FileBytes.Length != 0)
                                {
                                    if (fuFotoAlumno.PostedFile.ContentType.StartsWith("image"))
                                    { AddAlumnoClub.FotoAlumno = fuFotoAlumno.FileBytes; }
                                    else
                                    { AddAlumnoClub.PDFAlumno = fuFotoAlumno.FileBytes; }
                                }
                                if (fuIdentificacion.FileBytes.Length != 0)
                                {
                                    if (fuIdentificacion.PostedFile.ContentType.StartsWith("image"))
                                    { AddAlumnoClub.IdentificacionAlumno = fuIdentificacion.FileBytes; }
                                    else
                                    { AddAlumnoClub.PDFIdentificacionAlumno = fuIdentificacion.FileBytes; }
                                }
                                #endregion
                                // The membership is recorded on the student row before saving;
                                // with no radio checked, TipoDisciplina, TipoPersonalizado and
                                // OIDTipoAlumno stay unset and no link rows follow.
                                if (chkAcademia.Checked)
                                {
                                    AddAlumnoClub.TipoDisciplina = Convert.ToInt32(ddlMembreciaAcademia.SelectedItem.Value);
                                    AddAlumnoClub.OIDTipoAlumno = 1;
                                }
                                if (chkPersonalizado.Checked)
                                {
                                    AddAlumnoClub.TipoPersonalizado = Convert.ToInt32(ddlMembreciaPersonalizada.SelectedItem.Value);
                                    AddAlumnoClub.OIDTipoAlumno = 2;
                                }
                                if (chkAmbas.Checked)
                                {
                                    AddAlumnoClub.TipoDisciplina = Convert.ToInt32(ddlMembreciaAcademia.SelectedItem.Value);
                                    AddAlumnoClub.TipoPersonalizado = Convert.ToInt32(ddlMembreciaPersonalizada.SelectedItem.Value);
                                    AddAlumnoClub.OIDTipoAlumno = 3;
                                }
                                // New students always start active.
                                AddAlumnoClub.Activo = true;
                                #endregion
                                //Guardar
                                ctx.ClubAlumnos.Add(AddAlumnoClub);
                                // Must run before the Guid lookup below; the link rows need the
                                // student's OIDAlumnos, which is only available from the saved
                                // row.
                                ctx.SaveChanges();
                                //buscar alumno guardado
                                var AlumnoGuardado = ctx.ClubAlumnos.FirstOrDefault(ss => ss.Guid == Guid);
                                // If the Guid lookup finds nothing, no membership rows are
                                // written, but the welcome e-mail below is still queued.
                                if (AlumnoGuardado != null)
                                {
                                    Random randomizerN = new Random();

                                    int OIDAlumno = AlumnoGuardado.OIDAlumnos;

                                    // Academy or both adds a ClubMembresiasAlumnos row pointing at
                                    // the academy dropdown's selected value.
                                    if (chkAcademia.Checked || chkAmbas.Checked)
                                    {
                                        ClubMembresiasAlumnos olMemAl = new ClubMembresiasAlumnos();
                                        olMemAl.Activo = true;
                                        olMemAl.FechaAlta = DateTime.Now;
                                        olMemAl.FechaRegistro = DateTime.Now;
                                        olMemAl.NumeroControlAsistencia = randomizerN.Next(1000, 9999);
                                        olMemAl.OidAlumno = OIDAlumno;
                                        olMemAl.OidClub = OIDClub;
                                        olMemAl.OidMembresia = Convert.ToInt32(ddlMembreciaAcademia.SelectedItem.Value);

                                        ctx.ClubMembresiasAlumnos.Add(olMemAl);
                                        ctx.SaveChanges();
                                    }

                                    // Custom or both adds a ClubPersonalizadosAlumnos row pointing
                                    // at the custom dropdown's selected value.
                                    if (chkPersonalizado.Checked || chkAmbas.Checked)
                                    {
                                        ClubPersonalizadosAlumnos olPerAl = new ClubPersonalizadosAlumnos();
                                        olPerAl.Activo = true;
                                        olPerAl.FechaAlta = DateTime.Now;
                                        olPerAl.FechaRegistro = DateTime.Now;
                                        olPerAl.NumeroControlAsistencua = randomizerN.Next(1000, 9999);
                                        olPerAl.OidAlumno = OIDAlumno;
                                        olPerAl.OidClub = OIDClub;
                                        olPerAl.OidPersonalizado = Convert.ToInt32(ddlMembreciaPersonalizada.SelectedItem.Value);

                                        ctx.ClubPersonalizadosAlumnos.Add(olPerAl);
                                        ctx.SaveChanges();
                                    }
                                }
                                // The welcome text contains the NIP and the club code, the two
                                // values the student needs, with CURP or e-mail, to reopen the
                                // record later in update mode.
                                EnviarCorreos(txtCorreoElectronico.Text.Trim(),"Te haz suscrito correctamente al club " + ClubClub.Nombre.Trim() 
                                    + "\nTu NIP es:" + txtNIP.Text.Trim() + "\nEl código de tu Club es:" + ClubClub.CodigoClub.Trim()
                                    + "\nRecuerda guardar muy bien estos datos, pues los necesitarás para actualizar tus datos en un futuro");
                                break;
                            }
                    }
                }
                // Reached after every branch, including an unknown club or an unhandled UDPoNEW
                // value where nothing was saved.
                Response.Redirect("~/Inscripciones/Agradecimiento_Finalizacion.aspx?CLUB=" + OIDClub);
            }
        }

        /// <summary>
        /// Fills the edit form from the stored student: trimmed text fields (null shown as empty),
        /// dates as yyyy-MM-dd text, gender, a preview of each uploaded document, the club logo and
        /// the membership selection.
        /// </summary>
        private void CargarDatos(int OIDAlumno)
        {
            using (MyClubEntities ctx = new MyClubEntities())
            {
                // The student is looked up by id alone; Page_Load calls this only with a non-null
                // session id, and an id with no row makes the first property access throw.
                ClubAlumnos oUdpClubAlumnos = ctx.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == OIDAlumno);
                txtNombreAlumno.Text = oUdpClubAlumnos.Nombre != null ? oUdpClubAlumnos.Nombre.Trim() : "";
                txtApellidos.Text = oUdpClubAlumnos.Apellidos != null ? oUdpClubAlumnos.Apellidos.Trim() : "";
                txtCorreoElectronico.Text = oUdpClubAlumnos.CorreoElectronico != null ? oUdpClubAlumnos.CorreoElectronico.Trim() : "";
                txtTelefonoFijo.Text = oUdpClubAlumnos.TelFijo != null ? oUdpClubAlumnos.TelFijo.Trim() : "";
                txtTelefonoMovil.Text = oUdpClubAlumnos.TelMovil != null ? oUdpClubAlumnos.TelMovil.Trim() : "";
                txtCurp.Text = oUdpClubAlumnos.CURP != null ? oUdpClubAlumnos.CURP.Trim() : "";
                // Switching to SingleLine lets the stored date show as text; the yyyy-MM-dd form
                // is one that Convert.ToDateTime accepts when the form is saved.
                txtFechaIngreso.TextMode = TextBoxMode.SingleLine;
                txtFechaNacimiento.TextMode = TextBoxMode.SingleLine;
                txtFechaIngreso.Text = oUdpClubAlumnos.FechaIngreso.Value.ToString("yyyy-MM-dd");
                txtFechaNacimiento.Text = oUdpClubAlumnos.FechaNacimiento.ToString("yyyy-MM-dd");
                // Mono's TextBox renders no value in Date mode: the dates stay plain text (aaaa-mm-dd).
                List<Genero> oGenero = new List<Genero>(2);
                // The genders are built in code, not read from the database: value 1 Masculino and
                // 2 Femenino, the integers that the save paths write to Sexo from ddlGenero.
                Genero oGen = new Genero();
                oGen._Genero = "Masculino";
                oGen._ID = 1;
                oGenero.Add(oGen);
                oGen = new Genero();
                oGen._Genero = "Femenino";
                oGen._ID = 2;
                oGenero.Add(oGen);
                // The field names given here are Genero's property names; renaming either property
                // breaks the binding at run time, not at compile time.
                ddlGenero.DataSource = oGenero;
                ddlGenero.DataTextField = "_Genero";
                ddlGenero.DataValueField = "_ID";
                // A null Sexo leaves the dropdown's default selection.
                if (oUdpClubAlumnos.Sexo.HasValue)
                {
                    ddlGenero.SelectedValue = oUdpClubAlumnos.Sexo.Value.ToString();
                }
                // Each document has a PDF slot and an image slot: a PDF goes into an iframe sized
                // to fill its container, an image into an Image control, and both are shown when
                // both are stored.
                if (oUdpClubAlumnos.PDFActaNacimiento != null)
                {
                    iframeActaNacimiento.Attributes.Add("src", oHerra.ByteArrayToUrlPDF(oUdpClubAlumnos.PDFActaNacimiento));
                    iframeActaNacimiento.Attributes.Add("width", "100%");
                    iframeActaNacimiento.Attributes.Add("height", "100%");
                }
                if (oUdpClubAlumnos.ImagenActaNacimiento != null)
                {
                    imgActaNacimiento.ImageUrl = oHerra.ByteArrayToUrl(oUdpClubAlumnos.ImagenActaNacimiento);
                }
                if (oUdpClubAlumnos.INETutorPDF != null)
                {
                    iframeINETutor.Attributes.Add("src", oHerra.ByteArrayToUrlPDF(oUdpClubAlumnos.INETutorPDF));
                    iframeINETutor.Attributes.Add("width", "100%");
                    iframeINETutor.Attributes.Add("height", "100%");
                }
                if (oUdpClubAlumnos.INETutor != null)
                {
                    imgINETutor.ImageUrl = oUdpClubAlumnos.INETutor == null ? "" : oHerra.ByteArrayToUrl(oUdpClubAlumnos.INETutor);
                }
                if (oUdpClubAlumnos.PDFCURP != null)
                {
                    iframeCurp.Attributes.Add("src", oHerra.ByteArrayToUrlPDF(oUdpClubAlumnos.PDFCURP));
                    iframeCurp.Attributes.Add("width", "100%");
                    iframeCurp.Attributes.Add("height", "100%");
                }
                if (oUdpClubAlumnos.ImagenCURP != null)
                {
                    imgCurp.ImageUrl = oUdpClubAlumnos.ImagenCURP == null ? "" : oHerra.ByteArrayToUrl(oUdpClubAlumnos.ImagenCURP);
                }
                if (oUdpClubAlumnos.PDFAlumno != null)
                {
                    iframeFotoAlumno.Attributes.Add("src", oHerra.ByteArrayToUrlPDF(oUdpClubAlumnos.PDFAlumno));
                    iframeFotoAlumno.Attributes.Add("width", "100%");
                    iframeFotoAlumno.Attributes.Add("height", "100%");
                }
                if (oUdpClubAlumnos.FotoAlumno != null)
                {
                    imgFotoAlumno.ImageUrl = oUdpClubAlumnos.FotoAlumno == null ? "" : oHerra.ByteArrayToUrl(oUdpClubAlumnos.FotoAlumno);
                }
                if (oUdpClubAlumnos.PDFIdentificacionAlumno != null)
                {
                    iframeIdentificacion.Attributes.Add("src", oHerra.ByteArrayToUrlPDF(oUdpClubAlumnos.PDFIdentificacionAlumno));
                    iframeIdentificacion.Attributes.Add("width", "100%");
                    iframeIdentificacion.Attributes.Add("height", "100%");
                }
                if (oUdpClubAlumnos.IdentificacionAlumno != null)
                {
                    imgIdentificacion.ImageUrl = oUdpClubAlumnos.IdentificacionAlumno == null ? "" : oHerra.ByteArrayToUrl(oUdpClubAlumnos.IdentificacionAlumno);
                }
                txtInstitucion.Text = oUdpClubAlumnos.InstitucionEdicativa != null ? oUdpClubAlumnos.InstitucionEdicativa.Trim() : "";
                txtInstitucionTelefono.Text = oUdpClubAlumnos.InstitucionTelefono != null ? oUdpClubAlumnos.InstitucionTelefono.Trim() : "";
                txtInstitucionEntrenador.Text = oUdpClubAlumnos.InstitucionEntrenador != null ? oUdpClubAlumnos.InstitucionEntrenador.Trim() : "";
                // The logo comes from the student's own club, found through OidClub, not from the
                // Club query value.
                ClubClubs oClub = ctx.ClubClubs.FirstOrDefault(ss => ss.OidClub == oUdpClubAlumnos.OidClub); 
                imgLogoClub.ImageUrl = oClub.LogoTipo == null ? "" : oHerra.ByteArrayToUrl(oClub.LogoTipo);
                txtNombreTutor.Text = oUdpClubAlumnos.TutorNombre != null ? oUdpClubAlumnos.TutorNombre.Trim() : "";
                txtCorreoElectronicoTutor.Text = oUdpClubAlumnos.TutorCorreoElectronico != null ? oUdpClubAlumnos.TutorCorreoElectronico.Trim() : "";
                txtTelefonoFijoTutor.Text = oUdpClubAlumnos.TutorTelFijo != null ? oUdpClubAlumnos.TutorTelFijo.Trim() : "";
                txtTelefonoMovilTutor.Text = oUdpClubAlumnos.TutorTelMovil != null ? oUdpClubAlumnos.TutorTelMovil.Trim() : "";
                txtComentariosTutor.Text = oUdpClubAlumnos.ComentariosTutor != null ? oUdpClubAlumnos.ComentariosTutor.Trim() : "";
                txtTipoServiciosMedicos.Text = oUdpClubAlumnos.TipoServicioMedico != null ? oUdpClubAlumnos.TipoServicioMedico.Trim() : "";
                txtPolizaServiciosMedicos.Text = oUdpClubAlumnos.PolizaServicioMedico != null ? oUdpClubAlumnos.PolizaServicioMedico.Trim() : "" ;
                // Both dropdowns are bound from that club's lists before the selections below,
                // because SelectedValue can only choose an item that already exists.
                var olMem = ctx.ClubMembresias.Where(ss => ss.OidClub == oClub.OidClub).ToList();
                if (olMem.Count>0)
                {
                    ddlMembreciaAcademia.DataSource = olMem;
                    ddlMembreciaAcademia.DataValueField = "Oid";
                    ddlMembreciaAcademia.DataTextField = "Descripcion";
                    ddlMembreciaAcademia.DataBind();
                }
                var olPer = ctx.ClubPersonalizados.Where(ss => ss.OidClub == oClub.OidClub).ToList();
                if (olPer.Count > 0)
                {
                    ddlMembreciaPersonalizada.DataSource = olPer;
                    ddlMembreciaPersonalizada.DataValueField = "Oid";
                    ddlMembreciaPersonalizada.DataTextField = "Nombre";
                    ddlMembreciaPersonalizada.DataBind();
                }
                // A stored academy membership checks the academy radio and selects its entry; the
                // item's text is replaced with the trimmed Descripcion.
                if (oUdpClubAlumnos.TipoDisciplina != null)
                {
                    chkAcademia.Checked = true;
                    divMembreciaAcademia.Visible = true;
                    var olTD = ctx.ClubMembresias.FirstOrDefault(ss => ss.Oid == oUdpClubAlumnos.TipoDisciplina);
                    if (olTD != null)
                    {
                        ddlMembreciaAcademia.SelectedValue = olTD.Oid.ToString();
                        ddlMembreciaAcademia.SelectedItem.Text = olTD.Descripcion.Trim();
                    }
                }
                if (oUdpClubAlumnos.TipoPersonalizado != null)
                {
                    chkPersonalizado.Checked = true;
                    divMembreciaPersonalizado.Visible = true;
                    var olTP = ctx.ClubPersonalizados.FirstOrDefault(ss => ss.Oid == oUdpClubAlumnos.TipoPersonalizado);
                    if (olTP != null)
                    {
                        ddlMembreciaPersonalizada.SelectedValue = olTP.Oid.ToString();
                        ddlMembreciaPersonalizada.SelectedItem.Text = olTP.Nombre.Trim();
                    }
                }
                // Must run after the two blocks above: when both kinds are stored it clears the
                // single radios, checks "both" and shows both dropdowns.
                if (oUdpClubAlumnos.TipoPersonalizado != null && oUdpClubAlumnos.TipoDisciplina != null)
                {
                    chkPersonalizado.Checked = false;
                    chkAcademia.Checked = false;
                    chkAmbas.Checked = true;
                    divMembreciaAcademia.Visible = true;
                    divMembreciaPersonalizado.Visible = true;
                }

            }
        }

        /// <summary>
        /// Fills txtNIP with four digits, each 1 to 8, drawn from the cryptographic generator; 0
        /// and 9 never appear, so there are 8^4 = 4096 possible NIPs, e.g. digits 3, 1, 8, 5 give
        /// "3185".
        /// </summary>
        private void AutoGenerarNIP()
        {
            // One generator serves all four digits and is disposed when the using block ends.
            using (RandomNumberGenerator randomizerN = RandomNumberGenerator.Create())
            {
                string N1 = SiguienteDigito(randomizerN).ToString();
                string N2 = SiguienteDigito(randomizerN).ToString();
                string N3 = SiguienteDigito(randomizerN).ToString();
                string N4 = SiguienteDigito(randomizerN).ToString();
                txtNIP.Text = N1 + N2 + N3 + N4;
            }
        }
        /// <summary>
        /// Draws single bytes and discards 248 to 255, so the remaining 248 values split evenly
        /// into 31 groups of 8 and each digit has the same chance.
        /// </summary>
        private static int SiguienteDigito(RandomNumberGenerator randomizerN)
        {
            byte[] buffer = new byte[1];
            do
            {
                randomizerN.GetBytes(buffer);
            } while (buffer[0] >= 248);
            // The remainder by 8 is 0 to 7, shifted to 1 to 8; e.g. byte 13 gives 13 % 8 = 5 and
            // returns 6, while byte 250 would have been redrawn.
            return 1 + buffer[0] % 8;
        }
        /// <summary>
        /// Queues a plain-text, high-priority e-mail by inserting a row into OPEWatchEnvios through
        /// its own WatchDogEntities context, separate from MyClubEntities, with an empty CC.
        /// </summary>
        private void EnviarCorreos(string strCorreoPara, string strMensaje)
        {
            using (WatchDogEntities ctx2 = new WatchDogEntities())
            {
                OPEWatchEnvios oEWE = new OPEWatchEnvios();
                oEWE.Fecha = DateTime.Now;
                oEWE.Tipo = "Inscripción del alumno";
                oEWE.Plataforma = "www.plataforma-club.example";
                oEWE.Asunto = "Inscripción de nuevo alumno al Club";
                oEWE.De = "contacto@plataforma-club.example";
                // The recipient is the student's e-mail as typed in the form; an empty address
                // still produces a row.
                oEWE.Para = strCorreoPara;
                oEWE.CC = "";
                oEWE.Prioridad = "ALTA";
                oEWE.Mensaje = strMensaje;
                oEWE.Html = false;
                oEWE.UsuarioQueGenera = "ALDARIO";

                // Saved at once; a failure here throws after the student data was already
                // committed through the other context.
                ctx2.OPEWatchEnvios.Add(oEWE);
                ctx2.SaveChanges();
            }
        }
        /// <summary>
        /// Academy selected shows only the academy dropdown; clearing it hides both, so whichever
        /// option is chosen next must show its own panel.
        /// </summary>
        protected void chkAcademia_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAcademia.Checked)
            {
                divMembreciaAcademia.Visible = true;
                divMembreciaPersonalizado.Visible = false;
            }
            else
            {
                divMembreciaAcademia.Visible = false;
                divMembreciaPersonalizado.Visible = false;
            }
        }

        /// <summary>
        /// Mirror of the academy handler: custom selected shows only the custom dropdown, clearing
        /// it hides both.
        /// </summary>
        protected void chkPersonalizado_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPersonalizado.Checked)
            {
                divMembreciaPersonalizado.Visible = true;
                divMembreciaAcademia.Visible = false;
            }
            else
            {
                divMembreciaPersonalizado.Visible = false;
                divMembreciaAcademia.Visible = false;
            }
        }

        /// <summary>
        /// "Both" shows the two dropdowns together; clearing it hides them.
        /// </summary>
        protected void chkAmbas_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAmbas.Checked)
            {
                divMembreciaAcademia.Visible = true;
                divMembreciaPersonalizado.Visible = true;
            }
            else
            {
                divMembreciaAcademia.Visible = false;
                divMembreciaPersonalizado.Visible = false;
            }
        }

        /// <summary>
        /// Row type for ddlGenero's data source; its property names are the strings given to
        /// DataTextField and DataValueField.
        /// </summary>
        public class Genero
        {
            public string _Genero { get; set; }
            public int _ID { get; set; }
        }
        /// <summary>
        /// A second insert path for a new student, triggered by an HTML button: it saves the basic
        /// student data, the membership choice and its link rows and queues the welcome e-mail, but
        /// takes no uploads, tutor data or comments and does not redirect, so the page renders
        /// again after the postback.
        /// </summary>
        protected void btnguardarpaso2_ServerClick(object sender, EventArgs e)
        {
            using (MyClubEntities ctx = new MyClubEntities())
            {
                string CodigoClub = Request.QueryString["Club"];
                ClubClubs ClubClub = ctx.ClubClubs.FirstOrDefault(ss => ss.CodigoClub == CodigoClub);
                ClubAlumnos AddAlumnoClub = new ClubAlumnos();
                // The club is used without a null check, so a code that matches no club throws
                // here before anything is saved.
                int OIDClub = ClubClub.OidClub;
                int oidDisciplina = Convert.ToInt32(ClubClub.OidDisciplina);
                string Guid = System.Guid.NewGuid().ToString("N");
                AddAlumnoClub.OidClub = OIDClub;
                AddAlumnoClub.Guid = Guid;
                AddAlumnoClub.OidDisciplina = oidDisciplina;
                // Unlike the other insert, these fields keep an empty string rather than null when
                // left blank; only the optional fields further down use the null rule.
                AddAlumnoClub.Apellidos = txtApellidos.Text.Trim();
                AddAlumnoClub.CorreoElectronico = txtCorreoElectronico.Text.Trim();
                AddAlumnoClub.CURP = txtCurp.Text.Trim();
                AddAlumnoClub.FechaIngreso = Convert.ToDateTime(txtFechaIngreso.Text);
                AddAlumnoClub.FechaNacimiento = Convert.ToDateTime(txtFechaNacimiento.Text);
                AddAlumnoClub.FechaRegistro = DateTime.Now;
                AddAlumnoClub.Sexo = Convert.ToInt32(ddlGenero.SelectedItem.Value);
                AddAlumnoClub.InstitucionEdicativa = txtInstitucion.Text.Trim() == "" ? null : txtInstitucion.Text.Trim();
                AddAlumnoClub.InstitucionEntrenador = txtInstitucionEntrenador.Text.Trim() == "" ? null : txtInstitucionEntrenador.Text.Trim();
                AddAlumnoClub.InstitucionTelefono = txtInstitucionTelefono.Text.Trim() == "" ? null : txtInstitucionTelefono.Text.Trim();
                AddAlumnoClub.NIP = txtNIP.Text.Trim();
                AddAlumnoClub.Nombre = txtNombreAlumno.Text.Trim();
                AddAlumnoClub.TelFijo = txtTelefonoFijo.Text.Trim() == "" ? null : txtTelefonoFijo.Text.Trim();
                AddAlumnoClub.TelMovil = txtTelefonoMovil.Text.Trim() == "" ? null : txtTelefonoMovil.Text.Trim();
                AddAlumnoClub.TipoServicioMedico = txtTipoServiciosMedicos.Text.Trim() == "" ? null : txtTipoServiciosMedicos.Text.Trim();
                AddAlumnoClub.PolizaServicioMedico = txtPolizaServiciosMedicos.Text.Trim() == "" ? null : txtPolizaServiciosMedicos.Text.Trim();
                // Same mapping to OIDTipoAlumno as in btnGuardar_Click: 1 academy, 2 custom, 3
                // both.
                if (chkAcademia.Checked)
                {
                    AddAlumnoClub.TipoDisciplina = Convert.ToInt32(ddlMembreciaAcademia.SelectedItem.Value);
                    AddAlumnoClub.OIDTipoAlumno = 1;
                }
                if (chkPersonalizado.Checked)
                {
                    AddAlumnoClub.TipoPersonalizado = Convert.ToInt32(ddlMembreciaPersonalizada.SelectedItem.Value);
                    AddAlumnoClub.OIDTipoAlumno = 2;
                }
                if (chkAmbas.Checked)
                {
                    AddAlumnoClub.TipoDisciplina = Convert.ToInt32(ddlMembreciaAcademia.SelectedItem.Value);
                    AddAlumnoClub.TipoPersonalizado = Convert.ToInt32(ddlMembreciaPersonalizada.SelectedItem.Value);
                    AddAlumnoClub.OIDTipoAlumno = 3;
                }
                // The student is marked active before the insert, as on the other new-student
                // path.
                AddAlumnoClub.Activo = true;
                ctx.ClubAlumnos.Add(AddAlumnoClub);
                ctx.SaveChanges();

                // The Guid generated above finds the saved row again, giving the OIDAlumnos needed
                // for the link rows.
                var AlumnoGuardado = ctx.ClubAlumnos.FirstOrDefault(ss => ss.Guid == Guid);
                if (AlumnoGuardado != null)
                {
                    Random randomizerN = new Random();

                    int OIDAlumno = AlumnoGuardado.OIDAlumnos;

                    // Same link-row rules as the NEW path: academy or both adds a membership row,
                    // and each row is saved by its own SaveChanges.
                    if (chkAcademia.Checked || chkAmbas.Checked)
                    {
                        ClubMembresiasAlumnos olMemAl = new ClubMembresiasAlumnos();
                        olMemAl.Activo = true;
                        olMemAl.FechaAlta = DateTime.Now;
                        olMemAl.FechaRegistro = DateTime.Now;
                        olMemAl.NumeroControlAsistencia = randomizerN.Next(1000, 9999);
                        olMemAl.OidAlumno = OIDAlumno;
                        olMemAl.OidClub = OIDClub;
                        olMemAl.OidMembresia = Convert.ToInt32(ddlMembreciaAcademia.SelectedItem.Value);

                        ctx.ClubMembresiasAlumnos.Add(olMemAl);
                        ctx.SaveChanges();
                    }

                    // Custom or both adds the custom-plan row, with its own attendance number from
                    // the same Random instance.
                    if (chkPersonalizado.Checked || chkAmbas.Checked)
                    {
                        ClubPersonalizadosAlumnos olPerAl = new ClubPersonalizadosAlumnos();
                        olPerAl.Activo = true;
                        olPerAl.FechaAlta = DateTime.Now;
                        olPerAl.FechaRegistro = DateTime.Now;
                        olPerAl.NumeroControlAsistencua = randomizerN.Next(1000, 9999);
                        olPerAl.OidAlumno = OIDAlumno;
                        olPerAl.OidClub = OIDClub;
                        olPerAl.OidPersonalizado = Convert.ToInt32(ddlMembreciaPersonalizada.SelectedItem.Value);

                        ctx.ClubPersonalizadosAlumnos.Add(olPerAl);
                        ctx.SaveChanges();
                    }
                }
                //Mandar correo
                EnviarCorreos(txtCorreoElectronico.Text.Trim(),"Te haz suscrito correctamente al club " + ClubClub.Nombre.Trim() 
                    + "\nTu NIP es:" + txtNIP.Text.Trim() + "\nEl código de tu Club es:" + ClubClub.CodigoClub.Trim() 
                    + "\nRecuerda guardar muy bien estos datos, pues los necesitarás para actualizar tus datos en un futuro");
            }
        }
    }
}
