/*
 * Holds one TIPO_ENLACE row: a nullable ID and DESCRIPCION.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TIPO_ENLACE
    {
       public int? ID { get; set; }
       public string? DESCRIPCION { get; set; }
    }
}
