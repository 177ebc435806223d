/*
 * Holds one IMAGENES row: DESCRIPCION, FOTO, FICHERO and URL strings with an IDTIPO.
 */
namespace Zenvevo.Library.Models.Master
{
    public class IMAGENES
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
        public string? FOTO { get; set; }
        public string? FICHERO { get; set; }
        public int? IDTIPO { get; set; }
        public string? URL { get; set; }
    }
}
