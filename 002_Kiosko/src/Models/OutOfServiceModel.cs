/*
 * Carries the title, body and error text for an out-of-service screen.
 */
namespace Kiosko.Models
{
    public class OutOfServiceModel
    {
        public string Title { get; set; } = "";
        public string Body { get; set; } = "";
        public string ErrorDescription { get; set; } = "";
    }
}
