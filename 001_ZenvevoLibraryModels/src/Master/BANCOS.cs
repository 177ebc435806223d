/*
 * Holds one BANCOS row. Every field is nullable, so any column may be absent.
 */
namespace Zenvevo.Library.Models.Master
{
    public class BANCOS
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
        public string? DIRECCION { get; set; }
        public string? TFNO { get; set; }
        public string? CCC { get; set; }
        public string? CTACONTABLE { get; set; }
        public int? SUFIJO { get; set; }
    }
}
