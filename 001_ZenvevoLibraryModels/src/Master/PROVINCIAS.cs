/*
 * Holds one PROVINCIAS row; both members are virtual and nullable.
 */
namespace Zenvevo.Library.Models.Master
{
    public class PROVINCIAS
    {
        public virtual int? ID { get; set; }
        public virtual string? DESCRIPCION { get; set; }
    }
}
