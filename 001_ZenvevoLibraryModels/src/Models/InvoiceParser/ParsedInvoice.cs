/*
 * Invoice fields taken from a parsed document, kept mostly as raw strings, with a list of
 * ParsedItem lines and nullable totals.
 */
using System;
using System.Collections.Generic;

namespace Zenvevo.Library.Models.Models.InvoiceParser
{
    public class ParsedInvoice
    {
        public int TipoDoc { get; set; }
        public string InvoiceId { get; set; }
        /// <summary>
        /// Dates stay strings, so their format is whatever the filler supplied and no parsing
        /// happens here.
        /// </summary>
        public string InvoiceDate { get; set; }
        public string DueDate { get; set; }
        public string VendorName { get; set; }
        public string VendorAddress { get; set; }
        public string VendorAddressRecipient { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerAddressRecipient { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingAddressRecipient { get; set; }
        public string BillingAddress { get; set; }
        public string BillingAddressRecipient { get; set; }
        public string PaymentTerm { get; set; }
        public List<ParsedItem> Items { get; set; }
        /// <summary>
        /// Totals are nullable doubles, so a value that was not found stays null instead of reading
        /// as 0; nothing checks SubTotal plus TaxTotal against InvoiceTotal.
        /// </summary>
        public Double? SubTotal { get; set; }
        public Double? TaxTotal { get; set; }
        public Double? InvoiceTotal { get; set; }
        public Double? AmountDue { get; set; }
        public string Vendor_Localidad_Cpostal { get; set; }
        public string Vendor_Localidad_Descripcion { get; set; }
        public string Vendor_TF1 { get; set; }
    }
}
