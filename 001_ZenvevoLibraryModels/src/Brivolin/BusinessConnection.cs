/*
 * Two small carriers: connection details for a business, and a pair of key strings grouped under
 * WooApiKey.
 */
namespace Zenvevo.Library.Models.Brivolin
{
    public class BusinessConnection
    {
        public string Uuid { get; set; }
        public string Ip { get; set; }
        public string NEmp { get; set; }
    }

    public class WooApiKey
    {
        public string CsKey { get; set; }
        public string CkKey { get; set; }
    }
}
