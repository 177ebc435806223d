/*
 * Binds a service id, a name and an uploaded IFormFile from an HTTP form.
 */
using Microsoft.AspNetCore.Http;

namespace Zenvevo.Library.Models.Servigest
{
    public class Signal
    {
        public int idService { get; set; }
        public IFormFile signal { get; set; }
        public string name { get; set; }
    }
}
