/*
 * Holds one TIPOINCIDENCIASTOCK row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TIPOINCIDENCIASTOCK
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
