/*
 * Single flat row of settings and details: text fields, many int switches and counts, a LOGO byte
 * array and three DateTime values, with no nested types or logic.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.System
{
    public class INFO
    {
        public int ID { get; set; }
        public string LIC { get; set; }
        public string NOMBRE { get; set; }
        public string NIF { get; set; }
        public string DIRECCION { get; set; }
        public string POBLACION { get; set; }
        public string TELEFONO { get; set; }
        public string FAX { get; set; }
        public string RAZONSOCIAL { get; set; }
        public int TIPONEGOCIO { get; set; }
        public int MAYORISTA { get; set; }
        public int TCOMERCIO { get; set; }
        public string VERSION_ { get; set; }
        public int BENEFICIOS { get; set; }
        public int MARGENES { get; set; }
        public int TMARGEN { get; set; }
        /// <summary>
        /// Holds raw bytes with no format enforced here; it is null until set.
        /// </summary>
        public byte[] LOGO { get; set; }
        public int AUTOVENCIMIENTOVENTA { get; set; }
        public int AUTOVENCIMIENTOCOMPRA { get; set; }
        /// <summary>
        /// DESDE and HASTA are non-nullable, so an unset value reads as DateTime.MinValue rather
        /// than null; nothing here checks that DESDE comes before HASTA.
        /// </summary>
        public DateTime DESDE { get; set; }
        public DateTime HASTA { get; set; }
        public string NOMBREEJERCICIO { get; set; }
        public int AVISOSTOCKMIN { get; set; }
        public int AVISOSTOCKMAX { get; set; }
        public int AVISORIESGOCLIENTE { get; set; }
        public int NDECIMALES { get; set; }
        public int CORRUPTO { get; set; }
        public int IDCIERRE { get; set; }
        public int AUTOESCANDALLO { get; set; }
        public int ACTUALIZA { get; set; }
        public int CARACTERESCODIGO { get; set; }
        public int IDTERMINAL { get; set; }
        public DateTime FECHAREG { get; set; }
        public string CODCLIENTEREPLICAS { get; set; }
        public string CFGREP { get; set; }
        public string HOST_ACTUALIZANDO { get; set; }
        public int INFOREPLICAS { get; set; }
        /// <summary>
        /// NDECIMALES and NDECIMALESFACTURACION are separate ints, so the two counts can differ.
        /// </summary>
        public int NDECIMALESFACTURACION { get; set; }
        public int WEB_UP { get; set; }
        public string WEB { get; set; }
    }
}
