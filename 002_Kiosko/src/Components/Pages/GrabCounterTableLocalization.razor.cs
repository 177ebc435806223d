/*
 * Builds the locator number from keypad presses and keeps it in the shared articlesService state,
 * so other code sees every edit. It holds at most three digits and never keeps leading zeros.
 */
using Kiosko.Components.Pages;
using Kiosko.Services.Database.Models;
namespace Kiosko.Components.Pages
{
    public partial class GrabCounterTableLocalization
    {
        private Configuration kioskConfiguration;

        public bool ShowTableSelector { get; set; } = false;

        private void SetLocalizerNumber(string number)
        {
            // The "del" key drops the last character; any other key is appended only while the
            // number is shorter than three characters.
            if (number == "del")
            {
                if (!string.IsNullOrEmpty(articlesService.localizerNumber))
                {
                    articlesService.localizerNumber = articlesService.localizerNumber.Substring(0, articlesService.localizerNumber.Length - 1);
                }
            }
            else if (articlesService.localizerNumber.Length < 3)
            {
                articlesService.localizerNumber = articlesService.localizerNumber + number;
            }
            // For example, pressing "5" on "0" gives "05", which becomes "5"; deleting from "5"
            // leaves "", which becomes "0".
            articlesService.localizerNumber = articlesService.localizerNumber.TrimStart('0');
            articlesService.localizerNumber = articlesService.localizerNumber.Length > 0 ? articlesService.localizerNumber : "0";
        }
    }
}
