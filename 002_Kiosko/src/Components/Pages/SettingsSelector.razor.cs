/*
 * Renders the kiosk settings page, which offers three actions: edit the configuration, continue to
 * the kiosk, or close the app. The "Editar configuración" tile moves to /login inside the app. The
 * "Continuar" tile reloads the page at the root. The red button sets ShowCloseAppModal and
 * re-renders, which shows a confirmation dialog. In that dialog "No" clears the flag and "Sí" runs
 * CloseApp. After the first render the page calls the JavaScript function setupInactivityTimer
 * with false.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Kiosko.Services.Articles;

namespace Kiosko.Components.Pages;
[Route("/settingsselector")]
public class SettingsSelector : ComponentBase
{
   /// <summary>
   /// Decides whether BuildRenderTree adds the confirmation dialog. The close button sets it true
   /// and the dialog's "No" sets it false, each followed by StateHasChanged so the dialog appears
   /// or disappears on the next render.
   /// </summary>
   bool ShowCloseAppModal;

    [Inject]
    private ArticlesService articlesService { get; set; }
    [Inject]
    private NavigationManager Navigation { get; set; }
    [Inject]
    private IJSRuntime jsruntime { get; set; }

    /// <summary>
    /// Builds the tree by hand, so every sequence number is a fixed constant tied to its call site;
    /// the renderer diffs frames by these numbers. New frames need their own numbers and must not
    /// reuse ones already taken (0–58).
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Outer container, closed by the last of the four CloseElement calls after the close
        // button, so the dialog renders as its sibling and not inside it.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "container-fluid");
        builder.AddAttribute(2, "style", " height: 100%;");
        builder.AddMarkupContent(3, "<div class=\"row d-flex justify-content-center align-items-center\" style=\"height:30%; background-color: #EFE2CF;\"><img src=\"/images/logo.png\" style=\"width:50%; height:fit-content;\"></div>\r\n    ");
        builder.AddMarkupContent(4, "<div class=\"row\" style=\"height:10%; background-color: #EFE2CF;\"><div class=\"col d-flex justify-content-center align-items-center\"><h1 class=\"text-center fw-bold m-0\">Modificación de la configuración</h1></div></div>\r\n    <div class=\"row\" style=\"height:10%;background: linear-gradient(to bottom left, #EFE2CF 49%, #fff 50%, #FACD91 51%);\"></div>\r\n    ");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "row");
        builder.AddAttribute(7, "style", "height:30%; background-color:#FACD91;");

        // A NavLink used as a clickable tile; the move to /login comes from the onclick handler
        // EditConfiguration.
        builder.OpenComponent<NavLink>(8);
        builder.AddAttribute(9, "class", "col-5 offset-1 me-2");
        builder.AddAttribute(10, "style", "text-decoration: none; color:black;");
        builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, EditConfiguration));
        // ChildContent is a RenderFragment with its own builder, so its sequence number 13 counts
        // within that fragment.
        builder.AddAttribute(12, "ChildContent", (RenderFragment)(content =>
            content.AddMarkupContent(13, "<div class=\"placediv\" style=\"height: 100%; width: 100%;\"><h2 class=\"text-center fw-bold\">Editar configuración</h2></div>")));
        builder.CloseComponent();
        builder.AddMarkupContent(14, "\r\n        ");

        builder.OpenComponent<NavLink>(15);
        builder.AddAttribute(16, "class", "col-5 ms-2");
        builder.AddAttribute(17, "style", "text-decoration: none; color:black;");
        builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Continue));
        builder.AddAttribute(19, "ChildContent", (RenderFragment)(content =>
            content.AddMarkupContent(20, "<div style=\"background-color: white; display: flex; justify-content: space-evenly; align-items: center; border-radius: 1rem; height: 100%; width: 100%;\"><h2 class=\"text-center fw-bold\">Continuar</h2></div>")));
        builder.CloseComponent();
        // Closes the row opened at sequence 5 that holds both tiles side by side.
        builder.CloseElement();
        builder.AddMarkupContent(21, "\r\n    ");

        builder.OpenElement(22, "div");
        builder.AddAttribute(23, "class", "row");
        builder.AddAttribute(24, "style", "height: 20%; background-color:#FACD91;");
        builder.OpenElement(25, "div");
        builder.AddAttribute(26, "class", "col d-flex justify-content-center align-items-center");
        builder.OpenElement(27, "button");
        builder.AddAttribute(28, "class", "btn-1 btn-red");
        builder.AddAttribute(29, "style", "font-size: 2vmax; width: 40%;");
        // Opening the dialog only changes state; nothing is closed until "Sí" is pressed.
        builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
        {
            ShowCloseAppModal = true;
            StateHasChanged();
        }));
        builder.AddMarkupContent(31, "<i class=\"bi bi-x-circle\"></i>Cerrar app");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        // These four calls close, in order, the button, its column, the row opened at sequence 22
        // and the outer container opened at sequence 0.
        builder.CloseElement();

        // The inline display:block shows the dialog as soon as it is rendered, centred at 60% of
        // the width by the translate(-50%, -50%) transform.
        if (ShowCloseAppModal)
        {
            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "modal");
            builder.AddAttribute(34, "id", "cancelModal");
            builder.AddAttribute(35, "tabindex", "-1");
            builder.AddAttribute(36, "role", "dialog");
            builder.AddAttribute(37, "aria-labelledby", "cancelModalTitle");
            builder.AddAttribute(38, "style", "display: block;width:60%;left:50%;top:50%;transform: translate(-50%, -50%);");
            builder.OpenElement(39, "div");
            builder.AddAttribute(40, "class", "modal-dialog modal-dialog-centered modal-sm");
            builder.AddAttribute(41, "role", "document");
            builder.OpenElement(42, "div");
            builder.AddAttribute(43, "class", "modal-content");
            builder.AddMarkupContent(44, "<div class=\"modal-header\"><h5 class=\"modal-title\" id=\"cancelModalLongTitle\">Cerrar app</h5></div>\r\n                ");
            builder.AddMarkupContent(45, "<div class=\"modal-body\">\r\n                    ¿Está seguro de que desea cerrar la aplicación?\r\n                </div>\r\n                ");
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "class", "modal-footer");

            builder.OpenElement(48, "button");
            builder.AddAttribute(49, "type", "button");
            builder.AddAttribute(50, "class", "btn btn-secondary");
            // Only hides the dialog; the app keeps running.
            builder.AddAttribute(51, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                ShowCloseAppModal = false;
                StateHasChanged();
            }));
            builder.AddContent(52, "No");
            builder.CloseElement();
            builder.AddMarkupContent(53, "\r\n                    ");

            builder.OpenElement(54, "button");
            builder.AddAttribute(55, "type", "button");
            builder.AddAttribute(56, "class", "btn btn-danger");
            builder.AddAttribute(57, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseApp));
            builder.AddMarkupContent(58, "Sí");
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// JavaScript interop is only usable once the component has rendered, and the firstRender check
    /// makes the timer setup run once per component instance, not on every re-render.
    /// </summary>
    protected async override Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
            await jsruntime.InvokeVoidAsync("setupInactivityTimer", false);
    }

    private void Continue()
    {
        // forceLoad true skips in-app routing and makes the browser load the root again from
        // scratch.
        Navigation.NavigateTo("/", true);
    }
    private void EditConfiguration()
    {
       
        // The arguments are forceLoad false and replace false, so this is an in-app move that adds
        // a history entry.
        Navigation.NavigateTo("/login", false,false);
    }

    /// <summary>
    /// Runs as an event handler and waits for the window.close call first; Quit is reached only if
    /// that call completes without throwing.
    /// </summary>
    private async void CloseApp()
    {
        await jsruntime.InvokeVoidAsync("window.close");
        Microsoft.Maui.Controls.Application.Current.Quit();
    }
}
