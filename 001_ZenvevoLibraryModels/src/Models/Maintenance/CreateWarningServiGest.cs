/*
 * Carries the fields for creating a warning, with -1 as the default for WarningId, State, Type,
 * OriginId and ClientId.
 */
namespace Zenvevo.Library.Models.Models.Maintenance
{
    public class CreateWarningServiGest
    {
        public string? CodClienteReplicas { get; set; }
        public int? WarningId { get; set; } = -1;
        public string? Warning { get; set; }
        public int? State { get; set; } = -1;
        public int? Type { get; set; } = -1;
        /// <summary>
        /// Set to the local DateTime.Now when the object is constructed, so each instance keeps its
        /// own creation time unless overwritten.
        /// </summary>
        public DateTime date { get; set; } = DateTime.Now;
        public int? OriginId { get; set; } = -1;
        /// <summary>
        /// Unit defaults to 1 and AddMaintenance to false; the plain ints below default to 0.
        /// </summary>
        public double? Unit { get; set; } = 1;
        public int? ClientId { get; set; } = -1;
        public string? Contact { get; set; }
        public string? Telephone { get; set; }
        public string? Local { get; set; }
        public bool? AddMaintenance { get; set; } = false;
        public string? TeamviewerId { get; set; }
        public string? TeamviewerPassword { get; set; }
        public int PersonalId { get; set; }
        public int IssuerId { get; set; }
        public int IncidentTypeId { get; set; }
        public int Priority { get; set; }
    }
}
