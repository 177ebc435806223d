/*
 * Holds one service entry as settable properties, with its date and both times kept as strings
 * rather than date or time types.
 */
namespace Zenvevo.Library.Models.Servigest
{
    public class Service
    {
        public int Id { get; set; }
        public int State { get; set; }
        public int OriginId { get; set; }
        public bool AddToMaintenance { get; set; }
        public int IdTypeIncidence { get; set; }
        public string Obs { get; set; }
        public int IdOperator { get; set; }
        public string Date { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// A plain string, unlike the IFormFile carried by the Signal class.
        /// </summary>
        public string Signal { get; set; }
    }
}
