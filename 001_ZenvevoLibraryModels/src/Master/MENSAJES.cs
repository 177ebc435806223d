/*
 * Holds one MENSAJES row: MSG text with ENVIADO and RECIBIDO times and the IDTPVORIGEN,
 * IDTPVDESTINO and IDUSUARIOORIGEN numbers.
 */
namespace Zenvevo.Library.Models.Master
{
    public class MENSAJES
    {
        public int? ID { get; set; }
        public DateTime ENVIADO { get; set; }
        public DateTime RECIBIDO { get; set; }
        public int? IDTPVORIGEN { get; set; }
        public int? IDTPVDESTINO { get; set; }
        public int? IDUSUARIOORIGEN { get; set; }
        public string? MSG { get; set; }
    }
}
