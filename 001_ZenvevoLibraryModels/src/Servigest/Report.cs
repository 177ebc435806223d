/*
 * Carries one report record as mutable properties: nullable strings for the text fields and the
 * date, plain ints for the Id references and counts, and one bool.
 */
namespace Zenvevo.Library.Models.Servigest
{
    public class Report
    {
        public int Id { get; set; }
        public string? Number { get; set; }
        public int IdTpv { get; set; }
        /// <summary>
        /// Held as text, so no date format is checked or parsed here.
        /// </summary>
        public string? Date { get; set; }
        public int IdClient { get; set; }
        public string? NameClient { get; set; }

        public string? TypeIncidence { get; set; }
        public int NumServices { get; set; }
        public int IdGroup { get; set; }
        public int IdPriority { get; set; }
        public int IdState { get; set; }
        public int IdIssuer { get; set; }
        public int IdPersonal { get; set; }
        public bool IsMaintenance { get; set; }
    }
}
