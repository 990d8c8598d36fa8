/*
 * Expense-type row scoped to one club through the non-nullable OIDClub.
 */
namespace Sistema_web.Modelo
{
    public partial class CATTipoGasto
    {
        public int OIDTipoGasto { get; set; }
        public int OIDClub { get; set; }
        public string Descripcion { get; set; }
    }
}
