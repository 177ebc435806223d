/*
 * Row of an ID, the text fields DESCRIPCION, BROWSER and OBSERVACION, and an IDFOTOART reference.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class FUNCIONTECLA
    {
        public int ID { get; set; }
        public string DESCRIPCION { get; set; }
        public string BROWSER { get; set; }
        public int IDFOTOART { get; set; }
        public string OBSERVACION { get; set; }
    }
}
