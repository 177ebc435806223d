/*
 * Row shape with int ids, several text fields and two non-nullable DateTime fields; only CONECTADO
 * carries an attribute.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Syncro
{
    public class LICENCIAS
    {
        public int ID { get; set; }
        public int EMP { get; set; }
        public int IDTERMINAL { get; set; }
        public string PC { get; set; }
        public int BDLOCAL { get; set; }
        public string APP { get; set; }
        public string VERSION_ACTUAL { get; set; }
        public string VERSION_DESCARGA { get; set; }
        public string CLAVE { get; set; }
        public string VALIDACION { get; set; }
        public DateTime FECHA_CONEXION { get; set; }
        public DateTime FECHA_DESCONEXION { get; set; }
        /// <summary>
        /// EditableAttribute with AllowEdit false sets CONECTADO apart from every other property
        /// here, for whatever code reads that attribute.
        /// </summary>
        [Editable(false)]
        public int CONECTADO { get; set; }
    }
}
