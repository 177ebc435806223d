/*
 * Holds one TIPO_IMAGEN row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TIPO_IMAGEN
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
