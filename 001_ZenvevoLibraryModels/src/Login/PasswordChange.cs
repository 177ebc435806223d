/*
 * Carries an Email with its current Password and the NewPassword.
 */
namespace Zenvevo.Library.Models.Login
{
    public class PasswordChange
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string NewPassword { get; set; }
    }
}
