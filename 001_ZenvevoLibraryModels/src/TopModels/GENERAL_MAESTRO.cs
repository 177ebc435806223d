/*
 * Header row shape that ties many related records together: single navigation properties declared
 * with ForeignModel keys on this class, several of them pointing back to GENERAL_MAESTRO, and
 * hidden list properties whose keys name columns on GENERAL_DETALLE and COBROSPAGOS. Six bool
 * properties have no storage of their own and are computed from and written into FLAG through
 * ToolsModels, so FLAG is the single source for them. The other members are plain columns, along
 * with a group of Editable(false) STR fields.
 */
using System.ComponentModel.DataAnnotations;
using Zenvevo.Library.Models.Response;
using Zenvevo.Library.Models.Master;

namespace Zenvevo.Library.Models.TopModels
{
    public class GENERAL_MAESTRO
    {
        /// <summary>
        /// ID carries EditableAttribute with AllowEdit false, unlike the other id columns.
        /// </summary>
        [Editable(false)]
        public virtual int? ID { get; set; }
        public virtual int? TIPO { get; set; }
        public virtual int? IDCONTADOR { get; set; }
        public virtual int? IDCLIENTEPROVEEDOR { get; set; }
        public virtual int? IDTPV { get; set; }
        public virtual int? IDFACTURA { get; set; }
        public virtual int? IDVENDEDOR { get; set; }
        public virtual int? IDCIERRE { get; set; }
        public virtual int? IDORIGEN { get; set; }
        public virtual int? IDDIVISA { get; set; }
        public int? IDCUOTA { get; set; }
        public int? IDRECIBO { get; set; }
        public virtual int? IDTURNO { get; set; }
        public virtual int? NUMERO { get; set; }
        [Editable(false)]
        [ForeignModel(ForeignKey = "IDTPV", ModelType = typeof(TERMINALES))]
        public virtual TERMINALES TERMINAL { get; set; }
        [Editable(false)]
        [ForeignModel(ForeignKey = "TIPO", ModelType = typeof(DOCUMENTO))]
        public virtual DOCUMENTO DOCUMENTO { get; set; }
        /// <summary>
        /// Held as a nullable decimal, while BLOQUEO_MESAS stores MESA as a double.
        /// </summary>
        public virtual decimal? MESA { get; set; }
        public virtual int? COMENSALES { get; set; }
        [ForeignModel(ForeignKey = "IDCONTADOR", ModelType = typeof(CONTADORES))]
        public virtual CONTADORES CONTADOR { get; set; }
        [ForeignModel(ForeignKey = "IDCLIENTEPROVEEDOR", ModelType = typeof(CLIENTEPROVEEDOR))]
        [Hidden]
        public virtual CLIENTEPROVEEDOR CLIENTEPROVEEDOR { get; set; }
        [ForeignModel(ForeignKey = "IDVENDEDOR", ModelType = typeof(PERSONAL))]
        public virtual PERSONAL VENDEDOR { get; set; }
        /// <summary>
        /// FACTURA, CIERRE, ORIGEN and, further down, CUOTA and RECIBO all refer to
        /// GENERAL_MAESTRO, each through its own id column, so one header can point at several
        /// others.
        /// </summary>
        [ForeignModel(ForeignKey = "IDFACTURA", ModelType = typeof(GENERAL_MAESTRO))]
        public virtual GENERAL_MAESTRO FACTURA { get; set; }
        [ForeignModel(ForeignKey = "IDCIERRE", ModelType = typeof(GENERAL_MAESTRO))]
        public virtual GENERAL_MAESTRO CIERRE { get; set; }
        [ForeignModel(ForeignKey = "IDORIGEN", ModelType = typeof(GENERAL_MAESTRO))]
        public virtual GENERAL_MAESTRO ORIGEN { get; set; }
        [ForeignModel(ForeignKey = "IDTURNO", ModelType = typeof(TURNOS))]
        public virtual TURNOS TURNO { get; set; }
        [ForeignModel(ForeignKey = "IDDIVISA", ModelType = typeof(DIVISAS))]
        public virtual DIVISAS DIVISA { get; set; }
        public virtual string SNUMERO { get; set; }
        public virtual DateTime? FECHA { get; set; }
        public virtual double DTO { get; set; }
        public virtual double RGO { get; set; }
        public virtual double IMPUESTOS { get; set; }
        public virtual double SUBTOTAL { get; set; }
        public virtual double IMPORTE { get; set; }
        public virtual string OBS { get; set; }
        public virtual int? FACTOR { get; set; }
        public virtual int? IGICINCLUIDO { get; set; }
        [Editable(false)]
        public virtual string SERIE { get; set; }
        [Editable(false)]
        public virtual DateTime STRFECHA { get; set; }
        [Editable(false)]
        public virtual int STRHORA { get; set; }
        [Editable(false)]
        public virtual int STRANO { get; set; }
        [Editable(false)]
        public virtual int STRMES { get; set; }
        [Editable(false)]
        public virtual int STRDIA { get; set; }
        [Editable(false)]
        public virtual string STRDIASEM { get; set; }
        [Editable(false)]
        public virtual DateTime FECHANOINDEX { get; set; }
        [Editable(false)]
        public virtual string SEMANA_DEL_MES { get; set; }
        public virtual int? ESTADO { get; set; }
        /// <summary>
        /// Backing value for the six bool properties below; assigning FLAG directly replaces
        /// whatever they wrote. For example, setting IMPRESO to true and then assigning FLAG from
        /// stored data leaves IMPRESO as that data's FLAG says.
        /// </summary>
        public virtual int FLAG { get; set; }
        /// <summary>
        /// The getter asks a new ToolsModels whether the named flag is set in FLAG, and the setter
        /// replaces FLAG with the value GetNewFlag returns for that name. GetType() passes the
        /// runtime type, so a subclass supplies its own type rather than GENERAL_MAESTRO. The name
        /// is a string literal matching the property, so renaming the property does not update it.
        /// </summary>
        [Editable(false)]
        public virtual bool IMPRESO { get { return new ToolsModels().GetFlagExists(this.FLAG, GetType(), "IMPRESO"); } set { this.FLAG = new ToolsModels().GetNewFlag(value, this.FLAG, GetType(), "IMPRESO"); } }
        /// <summary>
        /// Same FLAG round trip as IMPRESO under the name PREFACTURA; the same holds for the four
        /// flags after it.
        /// </summary>
        [Editable(false)]
        public virtual bool PREFACTURA { get { return new ToolsModels().GetFlagExists(this.FLAG, GetType(), "PREFACTURA"); } set { this.FLAG = new ToolsModels().GetNewFlag(value, this.FLAG, GetType(), "PREFACTURA"); } }
        [Editable(false)]
        public virtual bool CONTABILIZADO { get { return new ToolsModels().GetFlagExists(this.FLAG, GetType(), "CONTABILIZADO"); } set { this.FLAG = new ToolsModels().GetNewFlag(value, this.FLAG, GetType(), "CONTABILIZADO"); } }
        [Editable(false)]
        public virtual bool FUEAPARCADO { get { return new ToolsModels().GetFlagExists(this.FLAG, GetType(), "FUEAPARCADO"); } set { this.FLAG = new ToolsModels().GetNewFlag(value, this.FLAG, GetType(), "FUEAPARCADO"); } }
        [Editable(false)]
        public virtual bool SERVIDO { get { return new ToolsModels().GetFlagExists(this.FLAG, GetType(), "SERVIDO"); } set { this.FLAG = new ToolsModels().GetNewFlag(value, this.FLAG, GetType(), "SERVIDO"); } }
        [Editable(false)]
        public virtual bool FACTURAE { get { return new ToolsModels().GetFlagExists(this.FLAG, GetType(), "FACTURAE"); } set { this.FLAG = new ToolsModels().GetNewFlag(value, this.FLAG, GetType(), "FACTURAE"); } }
        [ForeignModel(ForeignKey = "IDCUOTA", ModelType = typeof(GENERAL_MAESTRO))]
        public virtual GENERAL_MAESTRO CUOTA { get; set; }
        [ForeignModel(ForeignKey = "IDRECIBO", ModelType = typeof(GENERAL_MAESTRO))]
        public virtual GENERAL_MAESTRO RECIBO { get; set; }
        public virtual double VALORDIVISA { get; set; }
        public virtual string GEOLOCALIZACION { get; set; }
        /// <summary>
        /// STRMESA is a non-editable int, kept apart from the decimal MESA column.
        /// </summary>
        [Editable(false)]
        public virtual int STRMESA { get; set; }
        /// <summary>
        /// Typed List&lt;object&gt;; ModelType names GENERAL_DETALLE, and IDGENERAL is a property
        /// of GENERAL_DETALLE rather than this class, so readers cast each element.
        /// </summary>
        [ForeignModel(ForeignKey = "IDGENERAL", ModelType = typeof(GENERAL_DETALLE))]
        [Hidden]
        public virtual List<object> DETALLES { get; set; }
        /// <summary>
        /// The key IDFACTURA exists on both this class and COBROSPAGOS; as with DETALLES, the list
        /// holds object elements typed only by ModelType.
        /// </summary>
        [ForeignModel(ForeignKey = "IDFACTURA", ModelType = typeof(COBROSPAGOS))]
        [Hidden]
        public virtual List<object> COBROSPAGOS { get; set; }
    }
}
