/*
 * Plain row of three ints: ID, IDTPVO and IDTPVD.
 */
namespace Zenvevo.Library.Models.Syncro
{
    public class CFGTERMINALES
    {
        public int ID { get; set; }
        public int IDTPVO { get; set; }
        public int IDTPVD { get; set; }
    }
}
