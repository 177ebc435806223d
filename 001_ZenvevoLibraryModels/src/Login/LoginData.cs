/*
 * Carries Email and Password plus Uuid, IdDispositivo and Url, all non-nullable strings that stay
 * null until set.
 */
namespace Zenvevo.Library.Models.Login
{
    public class LoginData
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Uuid { get; set; }

        public string IdDispositivo { get; set; }
        public string Url { get; set; }
    }
}
