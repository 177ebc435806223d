/*
 * One parsed invoice line: every member is nullable, so a field missing from the source stays
 * null; TaxRate and Unit are strings, while Tax, Amount, UnitPrice, Quantity and DtoValor are
 * doubles.
 */
namespace Zenvevo.Library.Models.Models.InvoiceParser
{
    public class ParsedItem
    {
        public string? FullItemLine { get; set; }
        public string? FullItemLineParsed { get; set; }
        public string? Description { get; set; }
        public string? ProductCode { get; set; }
        public string? TaxRate { get; set; }
        public double? Tax { get; set; }
        public string? Unit { get; set; }
        public double? Amount { get; set; }
        public double? UnitPrice { get; set; }
        public double? Quantity { get; set; }
        public string? NSerie { get; set; }
        public double? DtoValor { get; set; }
    }
}
