/*
 * Row of an ID, a NOMBRE, an INDICE and IDGRUPO pair, and an AUTORIZA int rather than a bool.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class PERMISOSMENU
    {
        public int ID { get; set; }
        public string NOMBRE { get; set; }
        public int INDICE { get; set; }
        public int IDGRUPO { get; set; }
        public int AUTORIZA { get; set; }
    }
}
