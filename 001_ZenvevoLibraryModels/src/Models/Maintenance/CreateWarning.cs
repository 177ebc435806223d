/*
 * Pairs a CodClienteReplicas string with Warning text, both nullable.
 */
namespace Zenvevo.Library.Models.Models.Maintenance
{
    public class CreateWarning
    {
        public string? CodClienteReplicas { get; set; }

        public string? Warning { get; set; }
    }
}
