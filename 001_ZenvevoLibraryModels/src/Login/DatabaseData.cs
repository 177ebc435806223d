/*
 * Carries the Uuid, Name, Ip and NumEmp strings plus an IdUser number, all non-nullable.
 */
namespace Zenvevo.Library.Models.Login
{
    public class DatabaseData
    {
        public string Uuid { get; set; }
        public string Name { get; set; }
        public string Ip { get; set; }
        public string NumEmp { get; set; }
        public int IdUser { get; set; }
    }
}
