/*
 * Holds one RELACIONES row linking IDARTICULO and IDCLIENTEPROVEEDOR to a CODEXTERNO string and an
 * IDRELACIONFAMILIA.
 */
namespace Zenvevo.Library.Models.Master
{
    public class RELACIONES
    {
        public int? ID { get; set; }
        public int? IDARTICULO { get; set; }
        public int? IDCLIENTEPROVEEDOR { get; set; }
        public string? CODEXTERNO { get; set; }
        public string? DESCRIPCION { get; set; }
        public int? IDRELACIONFAMILIA { get; set; }
    }
}
