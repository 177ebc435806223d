/*
 * Bundles what a login returns: a list of DatabaseResponse entries, a token, and nullable
 * PersonalInfo, BusinessCkCs, Licence and customer-list members.
 */
using Zenvevo.Library.Models.Licences;
using Zenvevo.Library.Models.Master;

namespace Zenvevo.Library.Models.Login
{
    public class LoginResponse
    {
        public List<DatabaseResponse> DatabaseData { get; set; }
        public string? Token { get; set; }
        public PersonalInfo? UserInfo { get; set; }
        public BusinessCkCs? BusinessWooInfo { get; set; }
        public Licence? BusinessLicence { get; set; }
        public List<CLIENTEPROVEEDOR>? Customers { get; set; }
    }
}
