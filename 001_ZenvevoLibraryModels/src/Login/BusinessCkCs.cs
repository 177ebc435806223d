/*
 * Groups the CustomerKey, CustomerSecret, Domain, Uuid, Name and Token strings. LoginResponse
 * carries it as BusinessWooInfo, and only Uuid is non-nullable.
 */
namespace Zenvevo.Library.Models.Login
{
    public class BusinessCkCs
    {
        public string? CustomerKey { get; set; }
        public string? CustomerSecret { get; set; }
        public string? Domain { get; set; }
        public string Uuid { get; set; }
        public string? Name { get; set; }
        public string? Token { get; set; }
    }
}
