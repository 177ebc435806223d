/*
 * Start screen where the customer picks eating in or takeaway: each choice is a NavLink to home
 * whose click handler stores the Place on the shared ArticlesService. The header shows the
 * configured logo with the title text beneath it, or the title alone in a larger style when no
 * logo is set. The footer shows the app version read through MAUI's AppInfo. After the first
 * render the page calls JavaScript to show language options and to start the inactivity timer. A
 * transparent corner area counts taps, and five taps before the ten-second timer started by the
 * first tap fires open the settings selector page.
 */
namespace Kiosko.Components.Pages;

using Kiosko.Models;
using Kiosko.Services.Articles;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.Maui.ApplicationModel;
using Timer = System.Timers.Timer;

[Route("/placeselector")]
public class PlaceSelector : ComponentBase
{
    [Inject]
    NavigationManager NavigationManager { get; set; }
    [Inject]
    private ArticlesService articlesService { get; set; }
    [Inject]
    IJSRuntime jsruntime { get; set; }

    /// <summary>
    /// The place is stored only after the HideLanguages call returns; as an async void method, its
    /// caller does not wait for either step.
    /// </summary>
    async void setPlace(Place place)
    {
        await jsruntime.InvokeVoidAsync("HideLanguages");
        articlesService.selectedPlace = place;
    }
    /// <summary>
    /// Timer and tap counter for the hidden corner area, handled as in OutOfService.
    /// </summary>
    Timer timer;
    int clickCount = 0;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "height: 100%; width: 100%;");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "d-flex flex-column justify-content-center align-items-center");
        builder.AddAttribute(4, "style", "height:30%; width: 100%; background-color: #EFE2CF;");
        // A null or empty Logo selects the text-only header; with a logo, the title text becomes a
        // plain line under the image.
        if (!string.IsNullOrEmpty(articlesService.settings.Logo))
        {
            builder.OpenElement(5, "img");
            builder.AddAttribute(6, "src", articlesService.settings.Logo);
            builder.AddAttribute(7, "style", "height:70%;");
            builder.CloseElement();
            builder.OpenElement(9, "p");
            builder.AddAttribute(10, "class", "m-0");
            builder.AddContent(11, articlesService.settings.TitleText);
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(12, "p");
            builder.AddAttribute(13, "class", "m-0");
            builder.AddAttribute(14, "style", "font-size: 56px; text-align: center; color: #ffffff; font-family: 'Roboto', cursive; font-weight: 700; text-shadow: 3px 5px 0px #000000;");
            builder.AddContent(15, articlesService.settings.TitleText);
            builder.CloseElement();
        }
        builder.CloseElement();

        // languagesDiv is rendered empty here; ShowLanguagesInPlaceSelector is called after the
        // first render, once the element exists in the page.
        builder.AddMarkupContent(17, "<div class=\"d-flex justify-content-center align-items-center\" style=\"height:10%; width: 100%; background-color: #EFE2CF;\"><h1 class=\"text-center fw-bold m-0\">¿Dónde comerás hoy?</h1></div>\r\n    <div id=\"languagesDiv\" class=\"d-flex justify-content-center align-items-center\" style=\"height:10%; width: 100%; background: linear-gradient(to bottom left, #EFE2CF 49%, #fff 50%, #FACD91 51%);\"></div>");

        builder.OpenElement(18, "div");
        builder.AddAttribute(19, "class", "row g-0");
        builder.AddAttribute(20, "style", "height:45%; width: 100%; background-color:#FACD91;");

        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "col d-flex justify-content-center align-items-center p-2");
        builder.OpenComponent<NavLink>(23);
        // While articlesService.isLoading is true, the link gets an empty href instead of home;
        // the value is read on each render, so it changes only when the component rerenders.
        builder.AddComponentParameter(24, "href", articlesService.isLoading ? "" : "home");
        // NavLink passes unmatched attributes such as onclick on to the anchor it renders, so the
        // tap runs setPlace with the chosen option.
        builder.AddComponentParameter(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => setPlace(Place.EatIn)));
        builder.AddComponentParameter(26, "style", "text-decoration: none; color:black;");
        builder.AddAttribute(27, "ChildContent", (RenderFragment)(content =>
        {
            content.AddMarkupContent(28, "<div class=\"placediv\"><img class=\"placeicon\" src=\"/images/eat-in.png\">\r\n                    <h2 class=\"text-center fw-bold\">Comer aquí</h2></div>");
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "class", "col d-flex justify-content-center align-items-center p-2");
        builder.OpenComponent<NavLink>(32);
        builder.AddComponentParameter(33, "href", articlesService.isLoading ? "" : "home");
        builder.AddComponentParameter(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => setPlace(Place.Takeaway)));
        builder.AddComponentParameter(35, "style", "text-decoration: none; color:black;");
        builder.AddAttribute(36, "ChildContent", (RenderFragment)(content =>
        {
            content.AddMarkupContent(37, "<div class=\"placediv\"><img class=\"placeicon\" src=\"/images/take-away.png\">\r\n                    <h2 class=\"text-center fw-bold\">Para llevar</h2></div>");
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        builder.OpenElement(39, "div");
        builder.AddAttribute(40, "class", "d-flex justify-content-center align-items-end");
        builder.AddAttribute(41, "style", "height:5%; width: 100%; background-color:#FACD91;");
        builder.OpenElement(42, "p");
        builder.AddAttribute(43, "class", "m-0");
        builder.AddAttribute(44, "style", "font-size: 10px;");
        builder.AddContent(45, "Desarrollado por Altatra, S.A v.");
        // AppInfo.Current.VersionString is the app version reported by MAUI.
        builder.AddContent(46, AppInfo.Current.VersionString);
        builder.CloseElement();
        builder.CloseElement();

        // Hidden 150-pixel tap area, the same mechanism as in OutOfService but leading to
        // settingsselector.
        builder.OpenElement(48, "div");
        builder.AddAttribute(49, "style", "position: fixed; top: 0; right: 0; width: 150px; height: 150px;");
        builder.AddAttribute(50, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleClick));
        builder.CloseElement();
        builder.CloseElement();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            await jsruntime.InvokeVoidAsync("ShowLanguagesInPlaceSelector");
            // Passes true here, where OutOfService passes false.
            await jsruntime.InvokeVoidAsync("setupInactivityTimer", true);

        }
    }
    void HandleClick()
    {
        // Five taps before the ten-second timer fires open settingsselector; when the timer fires
        // it resets the count to zero and stops, and the next tap starts a new series.
        clickCount++;
        if (clickCount == 1)
        {
            timer = new Timer();
            timer.Interval = 10000; // 10 seconds
            timer.Elapsed += (sender, e) => ResetClickCount();
            timer.Start();
        }
        if (clickCount >= 5)
        {
            // A relative URI, resolved against the app's base address.
            NavigationManager.NavigateTo("settingsselector",forceLoad:false,replace:false);
        }
    }
    void ResetClickCount()
    {
        clickCount = 0;
        // Stopping the timer after the reset keeps this repeating System.Timers.Timer from cutting
        // short a later series.
        timer.Stop();
    }
}
