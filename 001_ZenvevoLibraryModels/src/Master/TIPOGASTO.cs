/*
 * Holds one TIPOGASTO row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TIPOGASTO
    {
        public  int? ID { get; set; }
        public  string? DESCRIPCION { get; set; }
    }
}
