/*
 * Row of an ID, the ints IDPERSONAL and IDTIPO, and a GRID string.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class MDOC
    {
        public int ID { get; set; }
        public int IDPERSONAL { get; set; }
        public int IDTIPO { get; set; }
        public string GRID { get; set; }
    }
}
