/*
 * Plain record of nullable fields that CLIENTE attaches as TRATAMIENTO through IDTRAT. ID and IDFP
 * are virtual, so a subclass may override them.
 */
namespace Zenvevo.Library.Models.Master
{
    public class TRATAMIENTOFP
    {
        public virtual int? ID { get; set; }
        public virtual int? IDFP { get; set; }
        public string? DESCRIPCION { get; set; }
        public int? DIAS_VTO { get; set; }
        public int? IDBANCO { get; set; }
        public int? VALEDECAJA { get; set; }
        public int? PAYLINK { get; set; }
        public int? CP { get; set; }
    }
}
