/*
 * Defines the order payload that is serialized with Newtonsoft.Json. An order carries its
 * terminal, table and uuid, then a list of users, and each user has its own list of items. Each
 * item is sent as an article id, a quantity and a price string.
 */
using Newtonsoft.Json;

namespace Kiosko.Models
{
    public class Item
    {
        [JsonProperty("id")]
        public int IdArticulo { get; set; }
        [JsonProperty("quantity")]
        public int Quantity { get; set; }
        [JsonProperty("price")]
        public string Price { get; set; } = string.Empty;
    }
    public class User
    {
        [JsonProperty("user")]
        public string UserName { get; set; }
        [JsonProperty("items")]
        public List<Item> Items { get; set; }
    }

    public class UploadOrderModel
    {
        [JsonProperty("uuid")]
        public string Uuid { get; set; }
        [JsonProperty("idterminal")]
        public int IdTerminal { get; set; }
        [JsonProperty("table")]
        public int Table { get; set; }
        /// <summary>
        /// The JSON key "items" here holds the list of users, not articles.
        /// </summary>
        [JsonProperty("items")]
        public List<User> Users { get; set; }
    }

}
