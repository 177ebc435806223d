/*
 * Row of three ints: ID, IDMTECLA and IDTERMINAL, with no navigation properties.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class TERMINALTECLA
    {
        public int ID { get; set; }
        public int IDMTECLA { get; set; }
        public int IDTERMINAL { get; set; }
    }
}
