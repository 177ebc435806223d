/*
 * Carries a nullable list of uploaded IFormFile images from an HTTP form.
 */
using Microsoft.AspNetCore.Http;

namespace Zenvevo.Library.Models.Models.InvoiceParser
{
    public class ListOfImages
    {
        public List<IFormFile>? Images { get; set; }

    }
}
