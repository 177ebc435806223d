/*
 * Holds the profile fields sent as LoginResponse.UserInfo. Id, Codigo and IdTerminal default to 0
 * and Supervisor to false when unset.
 */
namespace Zenvevo.Library.Models.Login
{
    public class PersonalInfo
    {
        public int Id { get; set; }
        public string? Dni { get; set; }
        public int Codigo { get; set; }
        public string? Usuario { get; set; }
        public string? Grupo { get; set; }
        public string? Zona { get; set; }
        public bool Supervisor { get; set; }
        public int IdTerminal { get; set; }
    }
}
