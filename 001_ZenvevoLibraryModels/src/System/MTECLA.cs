/*
 * Row of an ID, int DIMX and DIMY, a TIPODOCUMENTO int and two text fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class MTECLA
    {
        public int ID { get; set; }
        public int DIMX { get; set; }
        public int DIMY { get; set; }
        public string DESCRIPCION { get; set; }
        public int TIPODOCUMENTO { get; set; }
        public string OBS { get; set; }
    }
}
