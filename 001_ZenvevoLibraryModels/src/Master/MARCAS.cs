/*
 * Holds one MARCAS row with a numeric CODIGO and a DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class MARCAS
    {
        public int? ID { get; set; }
        public int? CODIGO { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
