/*
 * Pairs a Name with a Uuid; LoginResponse returns a list of these.
 */
namespace Zenvevo.Library.Models.Login
{
    public class DatabaseResponse
    {
        public string? Name { get; set; }
        public string? Uuid { get; set; }
    }
}
