/*
 * Row of an ID, an IDDETALLE reference and an OBSERVACION string; GENERAL_DETALLE.OBSERVACIONES
 * names this type and its IDDETALLE property.
 */
using System.ComponentModel.DataAnnotations;
using Zenvevo.Library.Models.Response;
using Zenvevo.Library.Models.Master;

namespace Zenvevo.Library.Models.TopModels
{
    public class DOBSERVACIONES
    {
        public virtual int? ID { get; set; }
        public virtual int? IDDETALLE { get; set; }
        public virtual string OBSERVACION { get; set; }
    }
}
