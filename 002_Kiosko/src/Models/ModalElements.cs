/*
 * Holds the title, body, visibility flag and callback for one modal dialog.
 */
using Microsoft.AspNetCore.Components;

namespace Kiosko.Models
{
    public class ModalElements
    {
        public string? Title { get; set; }
        public string? Body { get; set; }
        public bool Show { get; set; }
        public EventCallback Event { get; set; }
    }
}
