/*
 * Holds one PRECIOS row: a PVP double for IDARTICULO under IDNOMBRE, with FECHA_MODIFICADO.
 */
namespace Zenvevo.Library.Models.Master
{
    public class PRECIOS
    {
        public int? ID { get; set; }
        public int? IDARTICULO { get; set; }
        public int? IDNOMBRE { get; set; }
        public double PVP { get; set; }
        public DateTime FECHA_MODIFICADO { get; set; }
    }
}
