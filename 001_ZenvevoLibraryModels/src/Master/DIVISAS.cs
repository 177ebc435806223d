/*
 * Holds one DIVISAS row: a DESCRIPCION, a DIVISAMAQ string and a CAMBIO double.
 */
namespace Zenvevo.Library.Models.Master
{
    public class DIVISAS
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
        public string? DIVISAMAQ { get; set; }
        public double CAMBIO { get; set; }
    }
}
