/*
 * Row keyed by IDTERMINAL that holds an OPCION in a GRUPO, with VALOR kept as a string next to a
 * TIPOVALOR string.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class TPVOPCIONES
    {
        public int ID { get; set; }
        public int IDTERMINAL { get; set; }
        public string GRUPO { get; set; }
        public string OPCION { get; set; }
        public string VALOR { get; set; }
        public string TIPOVALOR { get; set; }
        public string OBSERVACION { get; set; }
    }
}
