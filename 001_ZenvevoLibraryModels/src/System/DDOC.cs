/*
 * Row shape keyed by ID with an IDMDOC reference, several text columns including COMBOSQL, and int
 * columns VISIBLE, BLOQUEADO, ANCHO and ORDEN.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class DDOC
    {
        public int ID { get; set; }
        public int IDMDOC { get; set; }
        public string CAMPO { get; set; }
        public string DESCRIPCION { get; set; }
        public string AYUDA { get; set; }
        /// <summary>
        /// Stored as a plain string; nothing here checks its content.
        /// </summary>
        public string COMBOSQL { get; set; }
        public int VISIBLE { get; set; }
        public int BLOQUEADO { get; set; }
        public int ANCHO { get; set; }
        public string ETIQUETA { get; set; }
        public string EDITOR { get; set; }
        public int ORDEN { get; set; }
    }
}
