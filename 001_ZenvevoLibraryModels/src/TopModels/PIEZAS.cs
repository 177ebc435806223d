/*
 * Row with a nullable ID and IDDETALLE and a non-nullable CANTIDAD.
 */
namespace Zenvevo.Library.Models.TopModels
{
    public class PIEZAS
    {
        public int? ID { get; set; }
        public int? IDDETALLE { get; set; }
        public int CANTIDAD { get; set; }
    }
}
