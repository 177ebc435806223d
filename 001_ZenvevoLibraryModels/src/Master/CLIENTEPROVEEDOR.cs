/*
 * Maps one CLIENTEPROVEEDOR row as nullable columns, plus a LOCALIDAD object that the ForeignModel
 * attribute ties to LOCALIDADES through IDLOCAL. ID, CODIGO, IDLOCAL, LOCALIDAD, NOMBRE and DIR
 * are virtual, so a subclass can override them; the rest are plain. LoginResponse returns a list
 * of these as Customers.
 */
using Zenvevo.Library.Models.Response;


namespace Zenvevo.Library.Models.Master
{
    public class CLIENTEPROVEEDOR
    {

        public virtual int? ID { get; set; }
        public virtual string? CODIGO { get; set; }
        public string? TIPO { get; set; }
        public int? IDCLIENTEPROVEEDOR { get; set; }
        public virtual int? IDLOCAL { get; set; }

        /// <summary>
        /// The ForeignKey string "IDLOCAL" is the name of the property above, not a value.
        /// LOCALIDAD has no initializer, so it stays null until assigned despite its non-nullable
        /// type.
        /// </summary>
        [ForeignModel(ModelType = typeof(LOCALIDADES), ForeignKey = "IDLOCAL")]
        [Hidden]
        public virtual LOCALIDADES LOCALIDAD { get; set; }

        public int? IDZONA { get; set; }
        public int? IDVENDEDOR { get; set; }
        public string? CCC { get; set; }
        public int? IDMONEDA { get; set; }
        public int? IDTIPONEG { get; set; }
        public int? IDFP { get; set; }
        public int? IDTRAT { get; set; }
        public int? IDNOMBRE_PRECIO { get; set; }
        public string? NIF { get; set; }
        public virtual string? NOMBRE { get; set; }
        public string? EMPRESA { get; set; }
        public virtual string? DIR { get; set; }
        public string? TF1 { get; set; }
        public string? TF2 { get; set; }
        public string? FAX { get; set; }
        /// <summary>
        /// DTO and RIESGO are non-nullable doubles, so an absent value reads as 0.0 rather than
        /// null.
        /// </summary>
        public double DTO { get; set; }
        public double RIESGO { get; set; }
        public int? PERMISO { get; set; }
        public string? EMAIL { get; set; }
        public DateTime? FECHA_NACIMIENTO { get; set; }
        public string? WEB { get; set; }
        public string? CONTACTO { get; set; }
        public int? PROMOCIONES { get; set; }
        public string? CTACONTABLE { get; set; }
        public string? OBS { get; set; }
        public int? IGICINCLUIDO { get; set; }
        public int? IGICINCLUIDOSALDO { get; set; }
        public int? NOIMPUTARIGIC { get; set; }
        public int? RECARGO_EQUIVALENTE { get; set; }
        public DateTime? FECHA_ALTA { get; set; }
        public string? PASSWORD_ { get; set; }
    }
}
