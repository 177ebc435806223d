/*
 * Payload pairing a turn id with a slug string.
 */
namespace Zenvevo.Library.Models.AteCut
{
    public class AddAteCutData
    {
        public int TurnId { get; set; }
        public string Slug { get; set; }
    }
}
