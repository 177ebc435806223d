/*
 * Holds one ZONAS row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class ZONAS
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
