/*
 * Pairs a Uuid with a nullable list of ParsedInvoice entries.
 */
namespace Zenvevo.Library.Models.Models.InvoiceParser
{
    public class SaveInvoiceInDb
    {
        public string? Uuid { get; set; }
        public List<ParsedInvoice>? Invoices { get; set; }

    }
}
