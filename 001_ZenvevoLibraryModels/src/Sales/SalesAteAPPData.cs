/*
 * Sales query payload naming terminals in one string and a date range from From to To.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Sales
{
    public class SalesAteAPPData
    {
        [Required]
        public string Terminals { get; set; }
        [Required]
        public DateTime From { get; set; }
        [Required]
        public DateTime To { get; set; }
    }
}
