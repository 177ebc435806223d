/*
 * Holds one TIPO_ESTADO row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TIPO_ESTADO
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
    }
}
