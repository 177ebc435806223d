/*
 * Holds one GRUPOPERSONAL row with a DESCRIPCION and a SUPERVISOR number.
 */
namespace Zenvevo.Library.Models.Master
{
    public class GRUPOPERSONAL
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
        public int? SUPERVISOR { get; set; }
    }
}
