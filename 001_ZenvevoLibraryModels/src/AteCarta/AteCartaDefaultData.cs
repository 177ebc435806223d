/*
 * Request payloads that identify a terminal by TpvId and Uuid; both derived types inherit these
 * two fields from the shared base and add their own.
 */
namespace Zenvevo.Library.Models.AteCarta
{
    public class AteCartaDefaultData
    {
        public int TpvId { get; set; }
        public string Uuid { get; set; }
    }

    public class WaiterCallData : AteCartaDefaultData
    {
        public string Message { get; set; }
        public string IdUser { get; set; }
    }

    public class HtmlInvoiceData : AteCartaDefaultData
    {
        public int DocId { get; set; }
        public int Table { get; set; }
        public string Observations { get; set; }
    }
}
