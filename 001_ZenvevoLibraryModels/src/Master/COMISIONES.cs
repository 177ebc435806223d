/*
 * Holds one COMISIONES row linking IDARTICULO, IDOPERADOR and IDCLIENTEPROVEEDOR with a PRIORIDAD
 * and a COMISION double.
 */
namespace Zenvevo.Library.Models.Master
{
    public class COMISIONES
    {
        public int? ID { get; set; }
        public int? PRIORIDAD { get; set; }
        public int? IDARTICULO { get; set; }
        public int? IDOPERADOR { get; set; }
        public int? IDCLIENTEPROVEEDOR { get; set; }
        public double COMISION { get; set; }
    }
}
