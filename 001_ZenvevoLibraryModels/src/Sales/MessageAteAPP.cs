/*
 * A message send request, one sent-message record, and a paged list of those records with page and
 * item totals.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Sales
{

    public class MessageAteAPPData
    {
        /// <summary>
        /// [Required] fails validation for a null, empty or whitespace-only string by default, so
        /// both Terminals and Message must hold text.
        /// </summary>
        [Required]
        public string Terminals { get; set; }
        [Required]
        public string Message { get; set; }
    }

    public class MessageAteAPPResult
    {
        [Required]
        public int Id { get; set; }
        [Required]
        public string Send { get; set; }
        [Required]
        public string Received { get; set; }
        [Required]
        public string Origin { get; set; }
        [Required]
        public string Destiny { get; set; }
        [Required]
        public string Message { get; set; }
    }

    public class ListMessagesAteAPPResult
    {
        public int TotalPages { get; set; }
        public int TotalCount { get; set; }

        public List<MessageAteAPPResult> Messages { get; set; }
    }

}
