/*
 * Holds one TIPOINCIDENCIA row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TIPOINCIDENCIA
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
