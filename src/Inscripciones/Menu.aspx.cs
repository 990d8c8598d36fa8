/*
 * Entry page for enrolment with two paths, each opening and disposing its own MyClubEntities
 * context. Signing in finds the club by its code, then a student of that club whose NIP matches
 * and whose CURP or email matches the same text box. On a match it stores the student's id and NIP
 * in the session and redirects to Alumnos.aspx with UDPoNEW=UDP. Registering only checks that the
 * club exists and has at least one membership, then redirects with UDPoNEW=NEW. Failures show a
 * message in the label for that form.
 */
using Sistema_web.Modelo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sistema_web.Inscripciones
{
    public partial class Menu : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnIngresar_Click(object sender, EventArgs e)
        {
            using (MyClubEntities _entitysClub = new MyClubEntities())
            {
                 
                // FirstOrDefault yields null when no club code equals the trimmed input, which
                // leads to the "El Club no Existe" branch.
                ClubClubs oClubesDeportivos = _entitysClub.ClubClubs.Where(ss => ss.CodigoClub == txtCodigoClub.Text.Trim()).FirstOrDefault();
                if (oClubesDeportivos != null)
                {
                    // The CURP box accepts either a CURP or an email address, and the club filter
                    // keeps a student of another club from matching.
                    ClubAlumnos oAlumno = _entitysClub.ClubAlumnos.Where(ss => ss.NIP.Trim() == txtNIP.Text.Trim() && ss.OidClub == oClubesDeportivos.OidClub && (ss.CURP.Trim() == txtCURP.Text.Trim() || ss.CorreoElectronico==txtCURP.Text.Trim())).FirstOrDefault();
                    if (oAlumno != null)
                    {
                        // The student and his NIP stay in the session, out of the address.
                        Session["OIDAlumnoInscripcion"] = oAlumno.OIDAlumnos;
                        Session["NIPInscripcion"] = oAlumno.NIP.Trim();
                        // Response.Redirect ends the response here, so the error branches never
                        // run after a successful match.
                        Response.Redirect("~/Inscripciones/Alumnos.aspx?Club=" + oClubesDeportivos.CodigoClub.Trim() + "&UDPoNEW=UDP");

                    }
                    else
                    {
                        lblError.Text = "El Alumno no se encuentra registrado en el Club";
                        lblError.Visible = true;
                    }



                }
                else
                {
                    lblError.Text = "El Club no Existe";
                    lblError.Visible = true;
                }
            }
        }

        protected void btnRegistrarse_Click(object sender, EventArgs e)
        {
            using (MyClubEntities _entitysClub = new MyClubEntities())
            {
                ClubClubs oClubesDeportivos = _entitysClub.ClubClubs.Where(ss => ss.CodigoClub == txtCodigoClubRegistro.Text.Trim()).FirstOrDefault();
                if (oClubesDeportivos!=null)
                {
                    // Only whether the list is empty matters; the memberships themselves are not
                    // used.
                    List<ClubMembresias> olstMembresias = _entitysClub.ClubMembresias.Where(ss => ss.OidClub == oClubesDeportivos.OidClub).ToList();
                    if (olstMembresias.Count > 0)
                    {
                        // The redirect carries the code as typed and trimmed, not the stored
                        // CodigoClub used when signing in.
                        Response.Redirect("~/Inscripciones/Alumnos.aspx?Club=" + txtCodigoClubRegistro.Text.Trim() + "&UDPoNEW=NEW");
                    }
                    else
                    {
                        lblErrorRegistroPrincipal.Text = "El Club no tiene Membrecías Activas";
                        lblErrorRegistroPrincipal.Visible = true;
                    }
                }
                else
                {
                    lblErrorRegistroPrincipal.Text = "El Club no Existe";
                    lblErrorRegistroPrincipal.Visible = true;
                }

            }
        }
    }
}
