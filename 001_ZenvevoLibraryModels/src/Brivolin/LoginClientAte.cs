/*
 * A client login request and its response carrying a Token, a password-change request keyed by Id,
 * and ClientAteRetrievedData, which repeats the identity fields without the password or token.
 */
namespace Zenvevo.Library.Models.Brivolin
{
    public class LoginClientAte
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Uuid { get; set; }
    }

    public class ChangePassClientAte
    {
        public int Id { get; set; }
        public string Password { get; set; }
    }


    public class LoginClientAteResponse
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Email { get; set; }
        public string Token { get; set; }
        public string Empresa { get; set; }
        public string Uuid { get; set; }
    }

    public class ClientAteRetrievedData
    {
        public string Uuid { get; set; }
        public int Id { get; set; }
        public string Email { get; set; }
        public string Code { get; set; }
    }
}
