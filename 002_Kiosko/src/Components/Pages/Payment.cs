/*
 * Lets the customer choose between paying at the till and paying by card at a terminal, then
 * submits the order through ArticlesService and reports the outcome. Three CustomModel overlays
 * are driven by ModalElements objects: loading while a till order is sent, payingCard during card
 * processing, and paymentResult with the order number once the order succeeds. Each is toggled by
 * setting Show and calling StateHasChanged. Card payment runs payCard, then a terminal ping, then
 * the terminal payment, then payBill(true); till payment goes straight to payBill(false). Failures
 * write texts into the shared GlobalVariablesData.Instance.OutOfService model, call the showError
 * JavaScript function and return to /home. Success waits eight seconds, empties the cart and
 * reloads the app at its root.
 */
namespace Kiosko.Components.Pages;

using System;
using System.Timers;
using Kiosko.Components.Shared;
using Kiosko.Models;
using Kiosko.Services.Articles;
using Kiosko.Services.Database;
using Kiosko.Services.Database.Models;
using Kiosko.Services.GlobalVariables;
using Kiosko.Utils;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Timer = System.Threading.Timer;

[Route("/payment")]
public class Payment : ComponentBase
{
    [Inject]
    KioskDatabase kioskDatabase { get; set; }
    [Inject]
    ArticlesService articlesService { get; set; }
    [Inject]
    IJSRuntime jsruntime { get; set; }
    [Inject]
    NavigationManager Navigation { get; set; }
    /// <summary>
    /// Loaded in OnInitializedAsync and null until then; the card option is rendered only once it
    /// is loaded and HasPaymentConfigured is true.
    /// </summary>
    private Configuration kioskConfiguration { get; set; }
    /// <summary>
    /// Filled from the order response in payBill and rendered inside the paymentResult overlay.
    /// </summary>
    string orderNumber { get; set; } = "";
    private ModalElements payingCard { get; set; } = new ModalElements { Title = "Procesando pago ..." };
    private ModalElements loading { get; set; } = new ModalElements { Title = "Procesando pedido..." };
    /// <summary>
    /// Stays null until an order succeeds, when payBill assigns a new instance with Show set to
    /// true.
    /// </summary>
    private ModalElements paymentResult { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "container-fluid");
        builder.AddAttribute(2, "style", " height: 100%;");
        builder.AddMarkupContent(3, "<div class=\"row d-flex justify-content-center align-items-center\" style=\"height:30%; background-color: #EFE2CF;\"><img src=\"/images/logo.png\" style=\"width:50%; height:fit-content;\"></div>");
        builder.AddMarkupContent(4, "<div class=\"row\" style=\"height:10%; background: linear-gradient(to bottom right, #EFE2CF 49%, #fff 50%, #FACD91 51%);\"><div class=\"col d-flex justify-content-center align-items-center\"><h1 class=\"text-center fw-bold m-0\">¿Dónde quieres pagar?</h1></div></div>");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "row");
        builder.AddAttribute(7, "style", "height:45%; background-color:#FACD91;");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "col d-flex justify-content-center align-items-center");
        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "placediv paydiv");
        builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, payCash));
        builder.AddMarkupContent(13, "<img class=\"placeicon\" src=\"/images/incash.png\">\r\n                ");
        builder.AddMarkupContent(14, "<h2 class=\"text-center fw-bold m-0\">Pagar en caja</h2>");
        builder.CloseElement();
        builder.CloseElement();

        // The card button is not rendered while kioskConfiguration is null, so payCard, which
        // reads the terminal address from it, cannot be triggered before the configuration has
        // loaded.
        if (kioskConfiguration != null && kioskConfiguration.HasPaymentConfigured)
        {
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "col d-flex justify-content-center align-items-center");
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "placediv paydiv");
            builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, payCard));
            builder.AddMarkupContent(20, "<img class=\"placeicon\" src=\"/images/bycard.png\">\r\n                    ");
            builder.AddMarkupContent(21, "<h2 class=\"text-center fw-bold m-0\">Pagar aquí (solo tarjeta)</h2>");
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement(23, "div");
        builder.AddAttribute(24, "class", "row");
        builder.AddAttribute(25, "style", "height: 15%; background-color:#FACD91;");
        builder.OpenElement(26, "div");
        builder.AddAttribute(27, "class", "col d-flex justify-content-center align-items-center");
        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "class", "btn btn-lg btn-light payback h-50 w-50");
        builder.AddAttribute(30, "style", "border-radius: 20px;");
        builder.AddAttribute(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, goBack));
        builder.AddMarkupContent(32, "<h3 class=\"text-center fw-bold m-0\">Regresar al inicio</h3>");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // All three overlays are always part of the render tree; whether each one is visible
        // depends on the Show flag of its ModalElements at render time.
        builder.OpenComponent<CustomModel>(34);
        builder.AddComponentParameter(35, "modalElements", paymentResult);
        builder.AddAttribute(36, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(37, "h1");
            content.AddAttribute(38, "class", "text-center");
            content.AddMarkupContent(39, "Su pedido es el número ");
            content.AddContent(40, orderNumber);
            content.CloseElement();
            content.AddMarkupContent(42, "<h2 class=\"text-center\">Recoja su ticket</h2>\r\n    <img src=\"https://assets-v2.lottiefiles.com/a/a0ee02fa-1177-11ee-bece-0f98caea3802/4Squ6WuQwg.gif\" height=\"200\" width=\"200\">");
        }));
        builder.CloseComponent();

        builder.OpenComponent<CustomModel>(44);
        builder.AddComponentParameter(45, "modalElements", payingCard);
        builder.AddAttribute(46, "ChildContent", (RenderFragment)(content =>
        {
            content.AddMarkupContent(47, "<h1 class=\"text-center\">Siga las instrucciones del terminal</h1>\r\n    <img src=\"https://media.tenor.com/XHj94yi89EYAAAAi/contactfree-contactless.gif\" height=\"200\" width=\"200\">");
        }));
        builder.CloseComponent();

        builder.OpenComponent<CustomModel>(49);
        builder.AddComponentParameter(50, "modalElements", loading);
        builder.AddAttribute(51, "ChildContent", (RenderFragment)(content =>
        {
            content.AddMarkupContent(52, "<img src=\"https://media.tenor.com/I6kN-6X7nhAAAAAi/loading-buffering.gif\" height=\"200\" width=\"200\">");
        }));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        kioskConfiguration = await kioskDatabase.GetConfiguration();
    }

    private void finishOrder()
    {
        // The cart is emptied before navigation; forceLoad: true reloads the app at the root
        // instead of switching routes in place.
        articlesService.emptyCart();
        Navigation.NavigateTo("/", forceLoad: true);
    }

    private async Task payBill(bool byCard)
    {
        // Only one overlay is shown at a time: the card overlay while a card order is sent, the
        // loading overlay for till payment.
        payingCard.Show = byCard;
        loading.Show = !byCard;
        // Clearing the shared error flag before sendOrder means the ErrorImpresora check below
        // sees only a value set after this call began.
        GlobalVariablesData.Instance.TypeOfError = default;
        string orderResult = await articlesService.sendOrder(byCard);
        // A null or empty result counts as a failed order; the texts written here are what the
        // OutOfService page displays the next time it initializes.
        if (string.IsNullOrEmpty(orderResult))
        {
            GlobalVariablesData.Instance.OutOfService.Title = "Error en el pedido";
            GlobalVariablesData.Instance.OutOfService.Body = "No se ha podido completar tu pedido, por favor acude a caja.";
            GlobalVariablesData.Instance.OutOfService.ErrorDescription = "Error: Fallo al registrar el pedido";
            GlobalVariablesData.Instance.TypeOfError = GlobalVariablesData.TypeOfErrorEnum.ErrorPedido;
            loading.Show = false;
            payingCard.Show = false;
            await jsruntime.InvokeVoidAsync("showError", "Error en el pedido. No se ha podido completar tu pedido, por favor acude a caja.");
            // Rerenders so the overlays are hidden before leaving for /home.
            StateHasChanged();
            Navigation.NavigateTo("/home",false,false);
            return;
        }
        var JSONResult = Newtonsoft.Json.Linq.JObject.Parse(orderResult);
        // Without a numero key, orderNumber keeps its previous value, which starts as the empty
        // string.
        if (JSONResult.ContainsKey("numero"))
        {
            // Keeps only the last four characters of the number: "12345" becomes "2345"; "7" is
            // padded to "   7" and trimmed back to "7". PadLeft(4) guarantees the range never
            // starts before the text.
            orderNumber = Convert.ToString(JSONResult["numero"]).PadLeft(4)[^4..].Trim();
        }
        // The order was recorded but its ticket was not printed, so the cart is still emptied, and
        // the customer is sent back to /home with a message that names the order number.
        if (GlobalVariablesData.Instance.TypeOfError == GlobalVariablesData.TypeOfErrorEnum.ErrorImpresora)
        {
            GlobalVariablesData.Instance.OutOfService.Title = "Problemas en la impresión del ticket #" + orderNumber + "";
            GlobalVariablesData.Instance.OutOfService.Body = "Se ha completado el pedido #" + orderNumber + " pero no se ha podido imprimir el ticket, por favor acude a caja.";
            articlesService.emptyCart();
            loading.Show = false;
            payingCard.Show= false;
            StateHasChanged();
            await jsruntime.InvokeVoidAsync("showError", "Problemas en la impresión del ticket. Se ha completado el pedido #" + orderNumber + " pero no se ha podido imprimir el ticket, por favor acude a caja.");
            Navigation.NavigateTo("/home", false, false);
            return;
        }
        // Assigning a new instance with Show set makes the result overlay appear, showing the
        // order number and the ticket prompt.
        paymentResult = new ModalElements
        {
            Title = "¡Pedido realizado! :)",
            Show = true
        };
        loading.Show = false;
        payingCard.Show= false;
        StateHasChanged();
        // Keeps the confirmation on screen for eight seconds before finishOrder empties the cart
        // and reloads.
        await Task.Delay(8000);
        finishOrder();
        payingCard.Show = false;
        loading.Show = false;
    }

    async Task payCash()
    {
        await payBill(false);
    }

    async Task payCard()
    {
        // Ignores a second tap while a card payment is in progress; the flag is set right below,
        // before the first await, so a repeated tap already sees it.
        if (payingCard.Show)
        {
            return;
        }
        payingCard.Show = true;

        // Pings the terminal at kioskConfiguration.YavinIP with a ten-second timeout; an empty
        // result is treated as no connection.
        var serverInfo=await Utilities.TryYavin("http://" + kioskConfiguration.YavinIP + ":16125/localapi/v4/ping", TimeSpan.FromSeconds(10));
        if (!string.IsNullOrEmpty(serverInfo))
        {
            var jsonresult = Newtonsoft.Json.Linq.JObject.Parse(serverInfo);
            if ((string)jsonresult["status"] == "ok")
            {
                // The amount in the path is the cart total from Utilities.CalcularPrecioTotal;
                // this request has a two-minute timeout, against ten seconds for the ping and
                // abort calls.
                var paymentInfo = await Utilities.TryYavin("http://" + kioskConfiguration.YavinIP + ":16125/localapi/v4/payment/" + Utilities.CalcularPrecioTotal(articlesService.cart.cartItems), TimeSpan.FromMinutes(2));
                if (!string.IsNullOrEmpty(paymentInfo))
                {
                    jsonresult = Newtonsoft.Json.Linq.JObject.Parse(paymentInfo);
                    if ((string)jsonresult["status"] == "ok")
                    {
                        // The card receipt text from the terminal response is stored in
                        // articlesService.printYavin before payBill sends the order.
                        articlesService.printYavin = (string)jsonresult["clientCardTicket"];
                        await payBill(true);
                    } else
                    {
                        // A response whose status is not ok returns to /home without calling
                        // abort, unlike the empty-response and failed-ping branches.
                        Navigation.NavigateTo("/home");
                    }
                }
                else
                {
                    // An empty payment response sends an abort request to the terminal before
                    // returning to /home.
                    await Utilities.TryYavin("http://" + kioskConfiguration.YavinIP + ":16125/localapi/v4/abort", TimeSpan.FromSeconds(10));
                    Navigation.NavigateTo("/home", false, false);
                }
            } else
            {
                await Utilities.TryYavin("http://" + kioskConfiguration.YavinIP + ":16125/localapi/v4/abort", TimeSpan.FromSeconds(10));
                Navigation.NavigateTo("/home", false, false);
            }

        } else
        {
            // No ping response: the customer is told to go to the till instead.
            await jsruntime.InvokeVoidAsync("showError", "No se ha podido conectar con el terminal de pago, por favor acude a caja.");
            Navigation.NavigateTo("/home", false, false);
        }
        // Clears the in-progress flag on every path, so the card option can be tapped again if the
        // page is still shown.
        payingCard.Show = false;
        StateHasChanged();
    }

    void goBack()
    {
        Navigation.NavigateTo("/home", false, false);
    }
}
