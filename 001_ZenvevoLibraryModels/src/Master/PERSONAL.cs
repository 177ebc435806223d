/*
 * Holds one PERSONAL row: identity, grouping and login columns, followed by five CLAVE_ strings
 * marked Editable(false).
 */
using System.ComponentModel.DataAnnotations;


namespace Zenvevo.Library.Models.Master
{
    public class PERSONAL
    {
        public int? ID { get; set; }
        public int? CODIGO { get; set; }
        public int? IDZONA { get; set; }
        public int? IDGRUPO { get; set; }
        public string? USUARIO { get; set; }
        public string? PASSWORD_ { get; set; }
        public int? IDCONTADOR { get; set; }
        public int? VISIBLE { get; set; }
        public string? DNI { get; set; }
        public string? EMAIL { get; set; }
    
        /// <summary>
        /// Editable(false) only marks these CLAVE_ fields as not editable. Their setters stay
        /// public, so code can still assign them.
        /// </summary>
        [Editable(false)]
        public string? CLAVE_RFID { get; set; }
        [Editable(false)]
        public string? CLAVE_DACT { get; set; }
        [Editable(false)]
        public string? CLAVE_CRIP { get; set; }
        [Editable(false)]
        public string? CLAVE_PASS { get; set; }
        [Editable(false)]
        public string? CLAVE_DALL { get; set; }
    }
}
