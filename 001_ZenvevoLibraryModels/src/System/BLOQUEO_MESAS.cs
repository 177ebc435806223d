/*
 * Row shape with int ids and a double MESA, so MESA can hold fractional values.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class BLOQUEO_MESAS
    {
        public int ID { get; set; }
        public double MESA { get; set; }
        public string ORDENADOR { get; set; }
        public int IDOPERADOR { get; set; }
        public int IDALMACEN { get; set; }
    }
}
