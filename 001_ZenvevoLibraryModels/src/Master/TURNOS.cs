/*
 * Holds one TURNOS row: a DESCRIPCION with DESDE and HASTA DateTime values.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TURNOS
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
        public DateTime DESDE { get; set; }
        public DateTime HASTA { get; set; }
    }
}
