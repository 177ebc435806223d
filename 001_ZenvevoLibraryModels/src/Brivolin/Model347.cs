/*
 * Per-party row holding a total and four period amounts; nothing here computes Total or checks it
 * against the sum of the four.
 */
namespace Zenvevo.Library.Models.Brivolin
{
    public class Model347
    {
        public string Nif { get; set; }
        public string Name { get; set; }
        public string Business { get; set; }
        public string Type { get; set; }
        public decimal Total { get; set; }
        public decimal Trimester1 { get; set; }
        public decimal Trimester2 { get; set; }
        public decimal Trimester3 { get; set; }
        public decimal Trimester4 { get; set; }
    }
}
