/*
 * Parking request payloads nested in the static AteParkingModels class, reached as
 * AteParkingModels.AddStampData and AteParkingModels.AddDeviceData.
 */
namespace Zenvevo.Api.Models.AteParking
{
    public static class AteParkingModels
    {
          public class AddStampData
        {
            public string? masterId { get; set; }
            public string? uuid { get; set; }
            public int sellerId { get; set; }
            public string? deviceId { get; set; }
            /// <summary>
            /// An omitted currentDate stays at DateTime.MinValue rather than a real time.
            /// </summary>
            public DateTime currentDate { get; set; } = DateTime.MinValue;
        }

        public class AddDeviceData
        {
            public string? code { get; set; }
            public string? deviceId { get; set; }
            public string? uuid { get; set; }
        }
    }
}
