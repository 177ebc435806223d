/*
 * Holds one TIPONEGOCIO row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TIPONEGOCIO
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
