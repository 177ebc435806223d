/*
 * Holds one RELACION_FAMILIAS row. Unlike RELACIONES, its CODEXTERNO is an int, not a string.
 */
namespace Zenvevo.Library.Models.Master
{
    public class RELACION_FAMILIAS
    {
        public int? ID { get; set; }
        public int? IDFAMILIA { get; set; }
        public int? IDTERMINAL { get; set; }
        public int? CODEXTERNO { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
