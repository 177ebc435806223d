/*
 * Holds one TARIFA_ALMACEN row pairing IDNOMBRE with IDALMACEN, both nullable.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TARIFA_ALMACEN
    {
        public int? ID { get; set; }
        public int? IDNOMBRE { get; set; }
        public int? IDALMACEN { get; set; }
    }
}
