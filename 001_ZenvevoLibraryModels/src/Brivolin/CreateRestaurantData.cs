/*
 * Request payload for creating a restaurant tied to a terminal and a user.
 */
namespace Zenvevo.Library.Models.Brivolin
{
    public class CreateRestaurantData
    {
        public string Domain { get; set; }
        public int BusinessType { get; set; }
        public string Uuid { get; set; }
        public int TpvId { get; set; }
        public bool PublishAllArticles { get; set; }
        public int UserId { get; set; }

        /// <summary>
        /// Initialised to false, so a payload that omits IsKiosk yields false, while an explicit
        /// null still leaves it null.
        /// </summary>
        public bool? IsKiosk { get; set; } = false;
    }
}
