/*
 * Row shape that pairs a TABLA string and an OP string with an int terminal id and two DateTime
 * values.
 */
namespace Zenvevo.Library.Models.Syncro
{
    public class DOLLY
    {
        public int N { get; set; }
        public int ID { get; set; }
        public string TABLA { get; set; }
        public string OP { get; set; }
        public int IDTERMINAL { get; set; }
        public DateTime FECHA { get; set; }
        public DateTime FECHAREG { get; set; }
    }
}
