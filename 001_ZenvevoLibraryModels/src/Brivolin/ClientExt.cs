/*
 * Client data shapes for a paged client list: Client is the summary row, ClientExt adds detail and
 * a contact list, and quota, pending-invoice and invoiced-licence records sit alongside.
 * ClientResponse returns one page of Client rows with its totals, while PagesClients and
 * FiltersClients carry the requested page and the sort and search options.
 */
namespace Zenvevo.Library.Models.Brivolin
{
    public class Client
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Business { get; set; }
        public bool Maintenance { get; set; }
        public string Seller { get; set; }
        public string Contact { get; set; }
        public string Phone1 { get; set; }
        public string Email { get; set; }
        public string Nif { get; set; }
}

    public class ClientExt : Client
    {
        public string Phone2 { get; set; }
        public string StartDate { get; set; }
        public string Obs { get; set; }
        public string SellerEmail { get; set; }
        /// <summary>
        /// Contacts stays null when not filled; each Contact holds only a name and one phone.
        /// </summary>
        public List<Contact> Contacts { get; set; }
    }

    /// <summary>
    /// Amount is a double, unlike the decimal amounts in the document models, so binary rounding
    /// can show up in cents.
    /// </summary>
    public class QuotaClient
    {
        public int Id { get; set; }
        public string Date { get; set; }
        public double Amount { get; set; }
        public string Seller { get; set; }
        public string Obs { get; set; }
        public string Expiration { get; set; }
        public bool Current { get; set; }
    } 
    
    public class PendingInvoiceClient
    {
        public int Id { get; set; }
        public int Terminal { get; set; }
        public double Amount { get; set; }
        public string Date { get; set; }
        public string State { get; set; }
        public string Seller { get; set; }
    }
    
    public class ZenvevoInvoicedClient
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Licence { get; set; }
        public double Unit { get; set; }
        public string FirstPurchase { get; set; }
        public string LastPurchase { get; set; }
    }

     public class Contact
    {
        public string Name { get; set; }
        public string Phone1 { get; set; }
    }

    public class ClientResponse
    {
        public int TotalPages { get; set; }
        public int TotalCount { get; set; }

        /// <summary>
        /// Typed as List&lt;Client&gt;, so consumers of list results see only the summary fields.
        /// </summary>
        public List<Client> Clients { get; set; }
    }

    public class PagesClients
    {
        public int Count { get; set; }
        public int Page { get; set; }
    }

    public class FiltersClients
    {
        public string OrderBy { get; set; }
        public bool OrderByAsc { get; set; }

        public string Search { get; set; }
        public bool SpecificSearch { get; set; }
        public string Licence { get; set; }
    }
}
