/*
 * Assigns a trainer to a personalized offer within a club; each row holds one club, offer and
 * trainer id.
 */
using System.ComponentModel.DataAnnotations;

namespace Sistema_web.Modelo
{
    public class ClubPersonalizadosEntrenadores
    {
        public int OIDPersonalizadosEntrenadores { get; set; }
        public int OIDClub { get; set; }
        public int OIDPersonalizados { get; set; }
        public int OIDEntrenador { get; set; }
    }
}
