/*
 * Holds one CONTACTOS row: a NOMBRE with TF1, TF2, FAX, EMAIL and OBS strings, carrying an
 * IDCLIENTEPROVEEDOR.
 */
namespace Zenvevo.Library.Models.Master
{
    public class CONTACTOS
    {
        public int? ID { get; set; }
        public int? IDCLIENTEPROVEEDOR { get; set; }
        public string? NOMBRE { get; set; }
        public string? TF1 { get; set; }
        public string? TF2 { get; set; }
        public string? FAX { get; set; }
        public string? EMAIL { get; set; }
        public string? OBS { get; set; }
    }
}
