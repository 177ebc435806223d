/*
 * Holds one TIPOUNIDADES row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TIPOUNIDADES
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
