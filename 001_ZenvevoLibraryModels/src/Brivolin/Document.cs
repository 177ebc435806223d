/*
 * Document models built on a shared Document base: invoices add amounts, client, lines and totals;
 * service documents add code, assignee and description; reports extend service documents and nest
 * further services. Documents carries a total count that DocumentsReport and DocumentsInvoice pair
 * with their item lists.
 */
namespace Zenvevo.Library.Models.Brivolin
{
    public class Document
    {
        public int Id { get; set; }
        public int IdTpv { get; set; }
        public string Numero { get; set; }
        public string Fecha { get; set; }
        public int Estado { get; set; }
        public string Obs { get; set; }
    }

    public class DocumentInvoice : Document
    {
        /// <summary>
        /// Pendiente and IsPendiente are set independently; nothing here keeps the flag consistent
        /// with the amount.
        /// </summary>
        public decimal Pendiente { get; set; }
        public bool IsPendiente { get; set; }
        public decimal Importe { get; set; }
        public string Comercial { get; set; }
        public ClientDocument Client { get; set; }
        public List<DocumentInvoiceLine> Lineas { get; set; }
        public List<DocumentTotales> documentsTotales { get; set; }
    }

    public class ClientDocument
    {
        public string Nombre { get; set; }
        public string Nif { get; set; }
        public string Empresa { get; set; }
    }

    public class DocumentInvoiceLine
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public decimal Unid { get; set; }
        public decimal Dto { get; set; }
        public decimal Igic { get; set; }
        public decimal Importe { get; set; }
        public decimal Total { get; set; }
    }

    /// <summary>
    /// Several of these rows can attach to one invoice through documentsTotales.
    /// </summary>
    public class DocumentTotales
    {
        public decimal BaseImponible { get; set; }
        public decimal ImporteRgoEq { get; set; }
        public decimal Total { get; set; }
    }

    public class DocumentService : Document
    {
        public string? Codigo { get; set; }
        public string? AsignadoA { get; set; }
        public string? Descripcion { get; set; }
    }

    public class DocumentReport : DocumentService
    {
        public string? Tipo { get; set; }
        /// <summary>
        /// A report is itself a DocumentService and also nests a list of DocumentService entries,
        /// which may be null.
        /// </summary>
        public List<DocumentService>? Services { get; set; }
    }


    public class Documents
    {
        /// <summary>
        /// Total is held apart from any list, so it can count more items than one returned page
        /// contains.
        /// </summary>
        public int Total { get; set; }
    }

    public class DocumentsReport : Documents
    {
        public List<DocumentReport> Reports { get; set; }
    }

    public class DocumentsInvoice : Documents
    {
        public List<DocumentInvoice> Invoices { get; set; }
    }
}
