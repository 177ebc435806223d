/*
 * Holds one UBICACIONES row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class UBICACIONES
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
