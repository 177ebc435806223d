/*
 * Holds one FICHEROS row: a RUTA string with a FECHA, tied to IDCLIENTEPROVEEDOR and IDPERSONAL.
 */
namespace Zenvevo.Library.Models.Master
{
    public class FICHEROS
    {
        public int? ID { get; set; }
        public int? IDCLIENTEPROVEEDOR { get; set; }
        public int? IDPERSONAL { get; set; }
        public DateTime FECHA { get; set; }
        public string? RUTA { get; set; }
    }
}
