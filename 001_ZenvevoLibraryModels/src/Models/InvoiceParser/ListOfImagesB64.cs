/*
 * Carries a nullable list of image strings named B64Images.
 */
namespace Zenvevo.Library.Models.Models.InvoiceParser
{
    public class ListOfImagesB64
    {
        public List<string>? B64Images { get; set; }

    }
}
