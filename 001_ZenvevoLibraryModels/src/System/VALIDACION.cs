/*
 * Row of an ID, a TBL string and a CRITERIO string.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class VALIDACION
    {
        public int ID { get; set; }
        public string TBL { get; set; }
        public string CRITERIO { get; set; }
    }
}
