/*
 * Row shape whose scalar columns sit beside two navigation properties, TRATAMIENTOFP and CIERRE,
 * each tied by ForeignModel to an id property of this class, and a block of Editable(false) STR
 * fields.
 */
using System.ComponentModel.DataAnnotations;
using Zenvevo.Library.Models.Response;
using Zenvevo.Library.Models.Master;

namespace Zenvevo.Library.Models.TopModels
{
    public class COBROSPAGOS
    {
        public virtual int? ID { get; set; }
        public virtual int? IDFACTURA { get; set; }
        public virtual int? IDTRAT { get; set; }
        /// <summary>
        /// ForeignKey is a string literal naming IDTRAT, not nameof, so renaming IDTRAT does not
        /// update it.
        /// </summary>
        [ForeignModel(ForeignKey = "IDTRAT", ModelType = typeof(TRATAMIENTOFP))]
        public virtual TRATAMIENTOFP TRATAMIENTOFP { get; set; }
        public virtual int? IDFP { get; set; }
        public virtual int? IDMONEDA { get; set; }
        public virtual int? IDTPV { get; set; }
        public virtual int? IDBANCO { get; set; }
        /// <summary>
        /// Non-nullable, unlike most numeric fields here, so an unset IMPORTE reads as 0 and cannot
        /// signal absence.
        /// </summary>
        public double IMPORTE { get; set; }
        public virtual double? DEVOLUCION { get; set; }
        public virtual DateTime? FECHA { get; set; }
        public string CONCEPTO { get; set; }
        public virtual DateTime? FECHA_VENCIMIENTO { get; set; }
        public virtual int? CP { get; set; }
        public int REMESA_EMITIDA { get; set; }
        public virtual int? IDCIERRE { get; set; }
        /// <summary>
        /// Refers to GENERAL_MAESTRO through IDCIERRE; unlike TRATAMIENTOFP, this navigation
        /// property is not virtual.
        /// </summary>
        [ForeignModel(ForeignKey = "IDCIERRE", ModelType = typeof(GENERAL_MAESTRO))]
        public GENERAL_MAESTRO CIERRE { get; set; }
        /// <summary>
        /// STRFECHA through SEMANA_DEL_MES carry EditableAttribute with AllowEdit false, which sets
        /// them apart from the writable columns above.
        /// </summary>
        [Editable(false)]
        public DateTime STRFECHA { get; set; }
        [Editable(false)]
        public int STRHORA { get; set; }
        [Editable(false)]
        public int STRANO { get; set; }
        [Editable(false)]
        public int STRMES { get; set; }
        [Editable(false)]
        public int STRDIA { get; set; }
        [Editable(false)]
        public string STRDIASEM { get; set; }
        [Editable(false)]
        public DateTime FECHANOINDEX { get; set; }
        [Editable(false)]
        public string STRIMPORTE { get; set; }
        [Editable(false)]
        public string SEMANA_DEL_MES { get; set; }
        public virtual double? NLINEA { get; set; }
        public int? IDVALEORIGEN { get; set; }
        public int? IDORIGEN { get; set; }
        public double VALORDIVISA { get; set; }
    }
}
