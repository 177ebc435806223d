/*
 * Holds one payment-method record: a nullable numeric ID and its description.
 */
namespace Zenvevo.Library.Models.Master
{
    public class FORMAPAGOS
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
