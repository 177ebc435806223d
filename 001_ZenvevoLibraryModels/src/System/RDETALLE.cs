/*
 * Row of three ints: ID, IDDETALLEPEDIDO and IDDETALLEDOC.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class RDETALLE
    {
        public int ID { get; set; }
        public int IDDETALLEPEDIDO { get; set; }
        public int IDDETALLEDOC { get; set; }
    }
}
