/*
 * Joins Email and Pwd with IdZenvevo and the Uuid, Ip, NEmp and Name strings.
 */
namespace Zenvevo.Library.Models.Login
{
    public class UserEmpData
    {
        public string Email { get; set; }
        public string Pwd { get; set; }
        public int IdZenvevo { get; set; }
        public string Uuid { get; set; }
        public string Ip { get; set; }
        public string NEmp { get; set; }
        public string Name { get; set; }
    }
}
