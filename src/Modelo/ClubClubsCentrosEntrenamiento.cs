/*
 * Holds one training centre of a club: description, facilities text, address and phone strings, a
 * location string, a nullable club id and an active flag.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubClubsCentrosEntrenamiento
    {
        public int Oid { get; set; }
        public Nullable<int> OidClub { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionInstalaciones { get; set; }
        public string Domicilio { get; set; }
        public string Colonia { get; set; }
        public string Ciudad { get; set; }
        public string Estado { get; set; }
        public string TelFijo { get; set; }
        public string TelMovil { get; set; }
        public string UbicacionGoogle { get; set; }
        /// <summary>
        /// A nullable bool has three states, so a test such as Activo == true treats null as
        /// inactive.
        /// </summary>
        public Nullable<bool> Activo { get; set; }
    }
}
