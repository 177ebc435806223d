/*
 * Defines a client response record and two subclasses, PROVEEDOR and ACREEDOR, that add no
 * members, so all three carry the same properties and differ only in runtime type. Each integer
 * key is paired with a nullable navigation property whose ForeignModel attribute names that key
 * and the model type to attach. The keys are non-nullable ints, so a missing reference can only
 * show as 0 in the key, never as null.
 */
using Zenvevo.Library.Models.Master;
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Response
{
    /// <summary>
    /// Navigation names do not always follow the key: IDZONA feeds ZONAS, IDTRAT feeds TRATAMIENTO
    /// and IDNOMBRE_PRECIO feeds TARIFA. Read the pairing from each attribute's ForeignKey rather
    /// than from the names.
    /// </summary>
    public class CLIENTE
    {
        public int ID { get; set; }
        public string CODIGO { get; set; }
        public string TIPO { get; set; }
        public int IDCLIENTEPROVEEDOR { get; set; }
        public int IDLOCAL { get; set; }
        [ForeignModel(ForeignKey = "IDLOCAL", ModelType = typeof(LOCALIDADES))]
        public LOCALIDADES? LOCALIDAD { get; set; }
        public int IDZONA { get; set; }
        [ForeignModel(ForeignKey = "IDZONA", ModelType = typeof(ZONAS))]
        public ZONAS? ZONAS { get; set; }
        public int IDVENDEDOR { get; set; }
        [ForeignModel(ForeignKey = "IDVENDEDOR", ModelType = typeof(PERSONAL))]
        public PERSONAL? VENDEDOR { get; set; }
        public string CCC { get; set; }
        public int IDMONEDA { get; set; }
        [ForeignModel(ForeignKey = "IDMONEDA", ModelType = typeof(DIVISAS))]
        public DIVISAS? DIVISA { get; set; }
        public int IDTIPONEG { get; set; }
        [ForeignModel(ForeignKey = "IDTIPONEG", ModelType = typeof(TIPONEGOCIO))]
        public TIPONEGOCIO? TIPONEGOCIO { get; set; }
        public int IDFP { get; set; }
        [ForeignModel(ForeignKey = "IDFP", ModelType = typeof(FORMAPAGOS))]
        public FORMAPAGOS? FORMAPAGO { get; set; }
        public int IDTRAT { get; set; }
        [ForeignModel(ForeignKey = "IDTRAT", ModelType = typeof(TRATAMIENTOFP))]
        public TRATAMIENTOFP? TRATAMIENTO { get; set; }
        public int IDNOMBRE_PRECIO { get; set; }
        [ForeignModel(ForeignKey = "IDNOMBRE_PRECIO", ModelType = typeof(NOMBRE_PRECIOS))]
        public NOMBRE_PRECIOS? TARIFA { get; set; }
        public string NIF { get; set; }
        public string NOMBRE { get; set; }
        public string EMPRESA { get; set; }
        public string DIR { get; set; }
        public string TF1 { get; set; }
        public string TF2 { get; set; }
        public string FAX { get; set; }
        public double DTO { get; set; }
        public double RIESGO { get; set; }
        public int PERMISO { get; set; }
        public string EMAIL { get; set; }
        /// <summary>
        /// FECHA_NACIMIENTO and FECHA_ALTA are non-nullable, so an unset date reads
        /// DateTime.MinValue.
        /// </summary>
        public DateTime FECHA_NACIMIENTO { get; set; }
        public string WEB { get; set; }
        public string CONTACTO { get; set; }
        public int PROMOCIONES { get; set; }
        public string CTACONTABLE { get; set; }
        public string OBS { get; set; }
        public int IGICINCLUIDO { get; set; }
        public int IGICINCLUIDOSALDO { get; set; }
        public int NOIMPUTARIGIC { get; set; }
        public int RECARGO_EQUIVALENTE { get; set; }
        public DateTime FECHA_ALTA { get; set; }
        public string PASSWORD_ { get; set; }
    }

    /// <summary>
    /// Inherits every CLIENTE property with its ForeignModel attribute, so reflection over a
    /// PROVEEDOR finds the same keys and related types.
    /// </summary>
    public class PROVEEDOR : CLIENTE
    {

    }

    /// <summary>
    /// Same inherited shape as PROVEEDOR; only the type name tells them apart.
    /// </summary>
    public class ACREEDOR : CLIENTE
    {

    }
}
