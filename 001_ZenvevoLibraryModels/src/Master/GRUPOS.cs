/*
 * Holds one GRUPOS row plus a FAMILIAS list that ForeignModel ties to FAMILIAS.IDGRUPO. The list
 * is typed as object, so its items need casting.
 */
using Zenvevo.Library.Models.Response;
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Master
{
    public class GRUPOS
    {
        public int? ID { get; set; }
        public int? CODIGO { get; set; }
        public string? DESCRIPCION { get; set; }
        [Editable(false)]
        [ForeignModel(ModelType = typeof(FAMILIAS), ForeignKey = "IDGRUPO")]
        public List<object>? FAMILIAS { get; set; }
    }
}
