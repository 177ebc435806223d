/*
 * Row that holds a VALOR string under NOMBRE, SECCION and CLAVE strings, with an int ID.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class PROFILE
    {
        public int ID { get; set; }
        public string NOMBRE { get; set; }
        public string SECCION { get; set; }
        public string CLAVE { get; set; }
        public string VALOR { get; set; }
    }
}
