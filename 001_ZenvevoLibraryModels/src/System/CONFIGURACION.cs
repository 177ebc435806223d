/*
 * Row of an ID, a DESCRIPCION text and an IDIMPRESORA reference.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class CONFIGURACION
    {
        public int ID { get; set; }
        public string DESCRIPCION { get; set; }
        public int IDIMPRESORA { get; set; }
    }
}
