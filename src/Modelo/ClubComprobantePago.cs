/*
 * Carries one payment receipt with required integer links to a payment, a club and a user, plus
 * receipt type, payment date and file text.
 */
using System;

namespace Sistema_web.Modelo
{
    public class ClubComprobantePago
    {
        public int OIDComprobantePago { get; set; }
        public int OIDPagoAcademia { get; set; }
        public int OIDClub { get; set; }
        public int OIDUsuario { get; set; }
        public string TipoComprobante { get; set; }
        public System.DateTime FechaPago { get; set; }
        public string Archivo { get; set; }
    }
}
