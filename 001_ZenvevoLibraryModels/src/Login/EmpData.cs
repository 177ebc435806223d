/*
 * Holds Ip, Emp and Name strings, each of them nullable.
 */
namespace Zenvevo.Library.Models.Login
{
    public class EmpData
    {
        public string? Ip { get; set; }
        public string? Emp { get; set; }
        public string? Name { get; set; }
    }
}
