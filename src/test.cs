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

        private void ModificarCorreos()
        {
            using (MyClubEntities dbClub = new MyClubEntities())
            {
                //Obtiene el alumno
                List<ClubAlumnos> lstClubAlumnos = dbClub.ClubAlumnos.Where(ss => ss.OidClub == 111).ToList();

                foreach (ClubAlumnos item in lstClubAlumnos)
                {
                    ClubAlumnos clubAlumnos = dbClub.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == item.OIDAlumnos);

                    if (clubAlumnos.CorreoElectronico != null)
                    {
                        clubAlumnos.CorreoElectronico = clubAlumnos.CorreoElectronico.Trim() + "x";
                        dbClub.SaveChanges();
                    }

                }
            }
        }


        private void AgregarGuidNipAlumnos()
        {
            using (MyClubEntities dbClub = new MyClubEntities())
            {
                //Obtiene el alumno
                List<ClubAlumnos> lstClubAlumnos = dbClub.ClubAlumnos.Where(ss => ss.NIP == null || ss.Guid == null).ToList();

                foreach (ClubAlumnos item in lstClubAlumnos)
                {
                    ClubAlumnos clubAlumnos = dbClub.ClubAlumnos.FirstOrDefault(ss => ss.OIDAlumnos == item.OIDAlumnos);
                    clubAlumnos.Guid = Guid.NewGuid().ToString("N");
                    string dia = item.FechaNacimiento.Day.ToString();
                    if (dia.Length == 1)
                    {
                        dia = "0" + dia;
                    }
                    string temp = item.FechaNacimiento.Year.ToString();
                    clubAlumnos.NIP = dia + temp.Substring(0, 2);
                    dbClub.SaveChanges();
                }
            }
        }
    }
}
