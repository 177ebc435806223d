/*
 * Row shape with scalar columns, single navigation properties keyed by an id on this class, and
 * list properties whose ForeignKey names a property of the child type, such as IDCOMBINADO on
 * GENERAL_DETALLE itself and IDDETALLE on DOBSERVACIONES.
 */
using System.ComponentModel.DataAnnotations;
using Zenvevo.Library.Models.Response;
using Zenvevo.Library.Models.Master;

namespace Zenvevo.Library.Models.TopModels
{
    public class GENERAL_DETALLE
    {
        public virtual int? ID { get; set; }
        public virtual int? IDGENERAL { get; set; }
        public virtual int? IDARTICULO { get; set; }
        [ForeignModel(ForeignKey = "IDARTICULO", ModelType = typeof(ArticulosResponse))]
        public virtual ArticulosResponse ARTICULO { get; set; }
        public virtual int? IDALMACEN { get; set; }
        public virtual int? IDOPERADOR { get; set; }
        [ForeignModel(ForeignKey = "IDOPERADOR", ModelType = typeof(PERSONAL))]
        public virtual PERSONAL OPERADOR { get; set; }
        public virtual double IMPORTENETO { get; set; }
        public virtual double BASEIMPONIBLE { get; set; }
        public virtual double? UNID { get; set; }
        public virtual double DTO { get; set; }
        public virtual double? RGOEQ { get; set; } 
        public virtual double? IGIC { get; set; }
        public virtual double? IMPORTE { get; set; }
        public virtual double COSTENETO { get; set; }
        public virtual double COSTEMEDIO { get; set; }
        public virtual int? IDNOMBRE { get; set; }
        public virtual int? VISIBLE { get; set; }
        /// <summary>
        /// IDALMACENNOINDEX and IDARTICULONOINDEX are plain ints kept apart from the nullable
        /// IDALMACEN and IDARTICULO; nothing here keeps them in step.
        /// </summary>
        [Editable(false)]
        public int IDALMACENNOINDEX { get; set; }
        [Editable(false)]
        public int IDARTICULONOINDEX { get; set; }
        [Editable(false)]
        public virtual double? NLINEA { get; set; }
        /// <summary>
        /// FLAG and IMPRESO are separate plain ints here, whereas GENERAL_MAESTRO derives IMPRESO
        /// from its FLAG.
        /// </summary>
        public int FLAG { get; set; }
        [Editable(false)]
        public int IMPRESO { get; set; }
        [Editable(false)]
        public int COMBINADO_PRECIO { get; set; }
        [Editable(false)]
        public int COMBINADO_LINEA { get; set; }
        [Editable(false)]
        public int BLOQUEADO { get; set; }
        public int? IDESCANDALLO { get; set; }
        public int? IDCOMBINADO { get; set; }
        /// <summary>
        /// Self-referencing list: the key IDCOMBINADO is a property of GENERAL_DETALLE, so the
        /// child rows are others of this same type.
        /// </summary>
        [ForeignModel(ForeignKey = "IDCOMBINADO", ModelType = typeof(List<GENERAL_DETALLE>))]
        [Hidden]
        public virtual List<GENERAL_DETALLE> COMBINADOS { get; set; }
        public int? IDORIGEN { get; set; }
        public DateTime? FECHA { get; set; }
        public virtual double? UDSINICIALES { get; set; }
        public virtual double? UDSFINALES { get; set; }
        public int? IDOFERTA { get; set; }
        public int? IDDETALLEOFERTA { get; set; }
        public int? IDCODIGOEXTERNO { get; set; }
        public int? IDCADUCIDAD { get; set; }
        public int? IDNSERIE { get; set; }
        /// <summary>
        /// Typed as List&lt;object&gt;, so elements carry no static type; ModelType names
        /// DOBSERVACIONES and readers must cast, and IDDETALLE exists on DOBSERVACIONES, not on
        /// this class.
        /// </summary>
        [ForeignModel(ForeignKey = "IDDETALLE", ModelType = typeof(DOBSERVACIONES))]
        public List<object> OBSERVACIONES { get; set; }
    }
}
