/*
 * Page with an empty Page_Load and two private maintenance routines that rewrite ClubAlumnos rows
 * through MyClubEntities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sistema_web.Modelo;
namespace Sistema_web
{
    public partial class test : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Trims the e-mail of each student whose OidClub equals the literal in the filter, appends
        /// "x", and saves after each student.
        /// </summary>
        private void ModificarCorreos()
        {
            using (MyClubEntities dbClub = new MyClubEntities())
            {
                //Obtiene el alumno
                List<ClubAlumnos> lstClubAlumnos = dbClub.ClubAlumnos.Where(ss => ss.OidClub == 111).ToList();

                foreach (ClubAlumnos item in lstClubAlumnos)
                {
                    // Looks the row up again by id in the same context, which hands back the
                    // tracked entity already loaded by the list query.
                    ClubAlumnos clubAlumnos = dbClub.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == item.OIDAlumnos);

                    if (clubAlumnos.CorreoElectronico != null)
                    {
                        clubAlumnos.CorreoElectronico = clubAlumnos.CorreoElectronico.Trim() + "x";
                        dbClub.SaveChanges();
                    }

                }
            }
        }


        /// <summary>
        /// Gives every student that lacks a NIP or a Guid the missing value. It saves after each
        /// student, so a failure midway keeps the rows already done.
        /// </summary>
        private void AgregarGuidNipAlumnos()
        {
            using (MyClubEntities dbClub = new MyClubEntities())
            {
                //Obtiene el alumno
                List<ClubAlumnos> lstClubAlumnos = dbClub.ClubAlumnos.Where(ss => ss.NIP == null || ss.Guid == null).ToList();

                foreach (ClubAlumnos item in lstClubAlumnos)
                {
                    ClubAlumnos clubAlumnos = dbClub.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == item.OIDAlumnos);
                    // Only the missing value is filled: an existing Guid or NIP stays.
                    if (clubAlumnos.Guid == null)
                    {
                        // Format "N" gives 32 hexadecimal digits with no hyphens.
                        clubAlumnos.Guid = Guid.NewGuid().ToString("N");
                    }
                    if (clubAlumnos.NIP == null)
                    {
                        // A random four-digit NIP, as the students grid gives one.
                        byte[] bytes = new byte[4];
                        using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                        {
                            rng.GetBytes(bytes);
                        }
                        // The unsigned draw modulo 9000 lies in 0–8999, so the NIP lies in
                        // 1000–9999. For example, a draw of 12345 gives 12345 % 9000 = 3345 and a
                        // NIP of 4345.
                        clubAlumnos.NIP = (1000 + (int)(BitConverter.ToUInt32(bytes, 0) % 9000)).ToString();
                    }
                    dbClub.SaveChanges();
                }
            }
        }
    }
}
