/*
 * Renders the out-of-service screen: a logo, a fixed heading, and an info icon that opens a
 * Bootstrap modal with the title, body and error description of an OutOfServiceModel.
 * OnInitialized replaces the default model with the shared
 * GlobalVariablesData.Instance.OutOfService, so the texts shown are whatever other pages wrote
 * there before navigating here, as Payment does when an order fails. A transparent 150-pixel
 * square in the top-right corner counts taps, and five taps before the ten-second timer started by
 * the first tap fires navigate to the root page.
 */
namespace Kiosko.Components.Pages;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Kiosko.Models;
using System.Timers;
using Timer = System.Timers.Timer;
using Kiosko.Services.GlobalVariables;

[Route("/outofservice")]
public class OutOfService : ComponentBase
{
    [Inject]
    private NavigationManager Navigation { get; set; }

    /// <summary>
    /// Created on the first tap of each tap series; its Elapsed handler ends the series by calling
    /// ResetClickCount.
    /// </summary>
    Timer timer;
    /// <summary>
    /// Number of taps in the current series; ResetClickCount sets it back to zero.
    /// </summary>
    int clickCount = 0;

    [Inject]
    private IJSRuntime jsruntime { get; set; }

    /// <summary>
    /// Holds a default instance only until OnInitialized swaps in the shared model; the render
    /// reads Title, Body and ErrorDescription from whichever instance is current.
    /// </summary>
    private Models.OutOfServiceModel outOfServiceModel {get;set;} = new Models.OutOfServiceModel();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "height: 100%;");
        builder.AddMarkupContent(2, "<div class=\"d-flex justify-content-center align-items-center\" style=\"height:40%; background-color: #EFE2CF;\"><img src=\"/images/logo.png\" style=\"width:50%; height:fit-content;\"></div>\r\n    <div style=\"height:10%; background: linear-gradient(to bottom left, #EFE2CF 49%, #fff 50%, #FACD91 51%);\"></div>");
        builder.AddMarkupContent(3, "<div class=\"d-flex justify-content-center align-items-start\" style=\"height:30%; background-color: #FACD91;\"><h1 class=\"text-center fw-bold m-0\" style=\"font-size: 6vw;\">Fuera de servicio</h1></div>");

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "d-flex justify-content-start align-items-end");
        builder.AddAttribute(6, "style", "height:20%; background-color:#FACD91;");
        // The icon opens the modal through its data-bs-toggle and data-bs-target attributes, which
        // point at the errorModal id set below; no C# handler is involved.
        builder.AddMarkupContent(7, "<p class=\"m-0 fs-3\" data-bs-toggle=\"modal\" data-bs-target=\"#errorModal\"><i class=\"bi bi-info-circle\"></i></p>");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "modal fade");
        builder.AddAttribute(10, "id", "errorModal");
        builder.AddAttribute(11, "tabindex", "-1");
        builder.AddAttribute(12, "aria-labelledby", "errorModalLabel");
        builder.AddAttribute(13, "aria-hidden", "true");
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "modal-dialog modal-dialog-centered");
        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "modal-content");

        builder.OpenElement(18, "div");
        builder.AddAttribute(19, "class", "modal-header");
        builder.OpenElement(20, "h1");
        builder.AddAttribute(21, "class", "modal-title fs-5");
        builder.AddAttribute(22, "id", "errorModalLabel");
        builder.AddContent(23, outOfServiceModel.Title);
        builder.CloseElement();
        builder.AddMarkupContent(24, "<button type=\"button\" class=\"btn-close\" data-bs-dismiss=\"modal\" aria-label=\"Close\"></button>");
        builder.CloseElement();

        builder.OpenElement(26, "div");
        builder.AddAttribute(27, "class", "modal-body");
        builder.OpenElement(28, "p");
        builder.AddContent(29, outOfServiceModel.Body);
        builder.CloseElement();
        builder.OpenElement(31, "p");
        builder.AddContent(32, outOfServiceModel.ErrorDescription);
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // Invisible hit area fixed over the top-right corner; it has no content and only routes
        // taps to HandleClick.
        builder.OpenElement(34, "div");
        builder.AddAttribute(35, "style", "position: fixed; top: 0; right: 0; width: 150px; height: 150px;");
        builder.AddAttribute(36, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleClick));
        builder.CloseElement();
        builder.CloseElement();
    }
    
    protected override void OnInitialized()
    {
        outOfServiceModel = GlobalVariablesData.Instance.OutOfService;
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
             // Runs once, after the first render, because JavaScript interop needs the rendered
             // page; this page passes false where PlaceSelector passes true.
             await jsruntime.InvokeVoidAsync("setupInactivityTimer",false);
        }
    }

    void HandleClick()
    {
        // Example: taps at 0 s, 2 s, 3 s, 5 s and 6 s bring the count to 5 and navigate; if the
        // fifth tap comes after 10 s, ResetClickCount has already set the count to 0, and the next
        // tap starts a new series with a new timer.
        clickCount++;
        if (clickCount == 1)
        {
            timer = new Timer();
            timer.Interval = 10000; // 10 seconds
            timer.Elapsed += (sender, e) => ResetClickCount();
            timer.Start();
        }
        // Uses >= so taps after the fifth, before the reset, also navigate.
        if (clickCount >= 5)
        {
            Navigation.NavigateTo("/", forceLoad: false, replace: false);
        }
    }
    void ResetClickCount()
    {
        // Stopping the timer keeps it from firing again every ten seconds, since a
        // System.Timers.Timer repeats by default.
        clickCount = 0;
        timer.Stop();
    }
}
