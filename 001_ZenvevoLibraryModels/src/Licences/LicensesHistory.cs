/*
 * Holds one licence history entry: a LICENSE string, an UPDDATE timestamp, and OPERATOR and
 * CHANGEVALUES text.
 */
namespace Zenvevo.Library.Models.Licences
{
    public class LicensesHistory
    {
        public int ID { get; set; }
        public string? LICENSE { get; set; }
        public DateTime UPDDATE { get; set; }
        public string? OPERATOR { get; set; }
        public string? CHANGEVALUES { get; set; }
    }
}
