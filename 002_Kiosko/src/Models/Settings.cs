/*
 * Maps the terminal's configuration JSON with Newtonsoft.Json: images, fonts, header and footer
 * text, logo, terminal id, uuid, time zone and feature flags. The class has no access modifier, so
 * it is internal to the assembly. Every mapped value is nullable, so a key that is absent or null
 * in the JSON leaves its property null rather than zero.
 */
using Newtonsoft.Json;

namespace Kiosko.Models
{
    class Settings
    {
        [JsonProperty("id")]
        public int? Id { get; set; }
        [JsonProperty("idweb")]
        public int? IdWeb { get; set; }
        [JsonProperty("urlimage")]
        public string? UrlImage { get; set; }
        [JsonProperty("homeimages")]
        public string? Homeimages { get; set; }
        [JsonProperty("normalfont")]
        public string? NormalFont { get; set; }
        [JsonProperty("background")]
        public string? Background { get; set; }
        /// <summary>
        /// CustomTicket, Preticket, CallWaiter and Premium are integer flags, not booleans.
        /// </summary>
        [JsonProperty("customticket")]
        public int? CustomTicket { get; set; }
        [JsonProperty("preticket")]
        public int? Preticket { get; set; }
        [JsonProperty("callwaiter")]
        public int? CallWaiter { get; set; }
        [JsonProperty("titletext")]
        public string? TitleText { get; set; }
        [JsonProperty("footertext")]
        public string? FooterText { get; set; }
        [JsonProperty("urlimagebanner")]
        public string? UrlimageBanner { get; set; }
        [JsonProperty("idterminal")]
        public int? IdTerminal { get; set; }
        [JsonProperty("logo")]
        public string? Logo { get; set; }
        [JsonProperty("uuid")]
        public string? Uuid { get; set; }
        [JsonProperty("timezone")]
        public int? TimeZone { get; set; }
        [JsonProperty("premium")]
        public int? Premium { get; set; }
        /// <summary>
        /// Tlf and Dir have no JsonProperty, so Newtonsoft binds them by property name alone.
        /// </summary>
        public string Tlf { get; set; }
        public string Dir { get; set; }
    }
}
