/*
 * Carries the fields for creating a visit. State starts at 1, Date is a plain string, and the
 * unset ids and Priority default to 0.
 */
namespace Zenvevo.Library.Models.Models.Maintenance
{
    public class CreateVisitServiGest
    {
        public int Id { get; set; }
        public string? Descript { get; set; }
        public string? Contact { get; set; }
        public string? Telephone { get; set; }
        public string? Local { get; set; }
        public string? Date { get; set; }
        public int? State { get; set; } = 1;
        public int PersonalId { get; set; }
        public int Priority { get; set; }
        public int ClientId { get; set; }
    }
}
