/*
 * Holds free-text profile data of a trainer (education, experience, achievements, values), tied by
 * required integer ids to a club and a trainer.
 */
namespace Sistema_web.Modelo
{
    public class ClubEntrenadoresDatosPersonales
    {
        public int OIDEDatosPersonales { get; set; }
        public int OIDClub { get; set; }
        public int OIDEntrenador { get; set; }
        public string FormacionAcademica { get; set; }
        public string Experiencia { get; set; }
        public string PrincipalesLogros { get; set; }
        public string Valores { get; set; }
    }
}
