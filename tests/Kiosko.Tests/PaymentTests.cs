/*
 * Runs orders through the Payment page to the backend, the card terminal and a TestPrinter
 * listening on a local port. It then checks the order the backend logged, the print jobs, the
 * message and hub call sent, the error shown and where navigation ends. Each test sets the kiosk
 * up with the printer's port, and with table service or a card terminal where it needs them; the
 * printer is disposed with the test. LastOrder and LastOrderNumber read the backend's log, so they
 * hold only after an order went through.
 */
using System.Text;
using System.Text.Json.Nodes;
using Bunit;
using Kiosko.Components.Pages;
using Kiosko.Models;
using Kiosko.Services.GlobalVariables;
using Kiosko.Services.Printers;
using Kiosko.Utils;

namespace Kiosko.Tests;

/// <summary>Jobs 10 to 12 and 16: paying at the counter or by card, the receipts and the orders hub.</summary>
public class PaymentTests : KioskTest
{
    private readonly TestPrinter printer = new();

    protected override void Dispose(bool disposing)
    {
        printer.Dispose();
        base.Dispose(disposing);
    }

    private static JsonObject LastOrder => Servers.Backend.Orders.Last();
    /// <summary>
    /// A log line reads like order 12: table …; splitting on spaces and colons gives order, 12, …,
    /// so element 1 is the number.
    /// </summary>
    private static int LastOrderNumber => int.Parse(Servers.Backend.Lines.Last(l => l.StartsWith("order ")).Split(' ', ':')[1]);

    /// <summary>The payment page, with the card option once it has read a configuration that has one.</summary>
    private IRenderedComponent<Payment> PaymentPage()
    {
        var payment = Render<Payment>();
        // The card image appears only once the page has read a configuration with payment set up.
        // Waiting for it keeps later clicks from running before the option exists.
        if (Database.GetConfiguration().GetAwaiter().GetResult().HasPaymentConfigured)
            payment.WaitForElement("img[src='/images/bycard.png']");
        return payment;
    }

    [Fact]
    public async Task Paying_at_the_counter_sends_the_order_prints_the_receipt_announces_it_and_starts_over()
    {
        await SetUp(printerPort: printer.Port, tableService: true);
        var home = Render<Home>();
        Add(home, 101, 2);
        AddMenu(home);
        // The takeaway place is chosen on the menu page; with table service, the locator then
        // takes table 7.
        home.FindAll("div.col-auto").First(place => place.TextContent.Contains("Para llevar")).Click();
        var locator = Render<GrabCounterTableLocalization>();
        locator.FindAll("a")[0].Click();
        locator.FindAll(".modal-body div[style*='grid-column']").First(p => p.TextContent == "7").Click();
        Button(locator, "Continuar").Click();
        var orders = Servers.Backend.Orders.Count;

        var payment = PaymentPage();
        payment.Find("img[src='/images/incash.png']").ParentElement!.Click();
        payment.WaitForAssertion(() => Assert.Contains("¡Pedido realizado! :)", payment.Markup));

        Assert.Equal(orders + 1, Servers.Backend.Orders.Count);
        var number = LastOrderNumber;
        // Only the number's last four digits are shown; the range [^4..] needs at least four.
        Assert.Contains("Su pedido es el número " + number.ToString()[^4..], payment.Markup);
        var data = LastOrder["data"]!;
        // A cash order carries no charges, and the takeaway place goes in the comment.
        Assert.Equal((7, "** Para llevar **", null), ((int)data["idTable"]!, (string?)data["comment"], data["charges"]));
        // The business's time zone (0 for this terminal) is counted from UTC.
        Assert.Equal(DateTime.UtcNow, DateTime.Parse((string)data["dateOper"]!), TimeSpan.FromMinutes(1));
        var burger = data["items"]![0]!;
        Assert.Equal((101, 2, 10.0), ((int)burger["article"]!["id"]!, (int)burger["unid"]!, (double)burger["vat"]!));
        // importeNet is the shown price without tax: 8.50 / (1 + 10 / 100), about 7.727273,
        // checked to six places.
        Assert.Equal(8.5 / 1.1, (double)burger["importeNet"]!, 6);
        Assert.Equal(["Refresco de cola", "Helado"], data["items"]![1]!["combinados"]!.AsArray().Select(c => (string)c!["article"]!["name"]!));

        // After the order is saved, the hub call and the RefreshOrders notification both carry the
        // business's uuid.
        Assert.Contains($"hub OnCompletedOrder: 5f0c2a1e-7b3d-4c8e-9a61-2d4e8b1f0c37 order {number}", Servers.Backend.Lines);
        Assert.Contains("""notification: {"MethodName":"RefreshOrders","uuid":"5f0c2a1e-7b3d-4c8e-9a61-2d4e8b1f0c37"}""", Servers.Backend.Lines);

        // The first job is ESC @, the ESC/POS initialise command, on its own; the second is the
        // receipt.
        Eventually(() => Assert.Equal(2, printer.Jobs.Count));
        Assert.Equal("\u001b@", printer.Jobs[0]);
        var receipt = printer.Jobs[1];
        Assert.Contains("Mesa 7", receipt);
        // Expected lines are built with EdgeAlign over the text as it goes to the printer, so
        // their spacing matches the receipt's. The total is 2 × 8.50 + 14.00 = 31.00.
        Assert.Contains(Utilities.EdgeAlign("2xHamburguesa cl\u00a0sica", "17.00 ¤\n") + "\n", receipt);
        Assert.Contains(Utilities.EdgeAlign(" + 1xRefresco de cola", "0.50 ¤\n") + "\n", receipt);
        Assert.Contains(Utilities.EdgeAlign("Total", "31.00 ¤\n", true) + "\n", receipt);
        Assert.Contains("para realizar el pago en efectivo.", receipt);
        // The receipt selects PC858, where the letters the kiosk maps are drawn as written.
        Assert.StartsWith("\u001b@\u001bt\u0013", receipt, StringComparison.Ordinal);
        // .NET Core has no code page 858 until CodePagesEncodingProvider is registered. drawn
        // turns each character back into its Latin-1 byte and reads those bytes as code page 858.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var drawn = (string text) => Encoding.GetEncoding(858).GetString(Encoding.Latin1.GetBytes(text));
        Assert.Contains("¡Gracias por tu compra!", drawn(receipt));
        Assert.Equal("¡Año, Ñ y dirígete! 8.50 €", drawn(new PrintingAndroid(null!).EscPosPrintText("¡Año, Ñ y dirígete! 8.50 €")));

        // After the success screen the kiosk returns to the start with an empty cart.
        Eventually(() => Assert.Equal("/", Path));
        Assert.Empty(Articles.cart.cartItems);
    }

    [Fact]
    public async Task An_approved_card_payment_sends_the_order_with_its_charge_and_prints_the_receipt_and_the_slip()
    {
        await SetUp(cardTerminal: "127.0.0.1", printerPort: printer.Port);
        Add(Render<Home>(), 102, 3);
        using var http = new HttpClient();
        (await http.PostAsync(Servers.Terminal() + "/control/approve-next", null)).EnsureSuccessStatusCode();

        var payment = PaymentPage();
        payment.Find("img[src='/images/bycard.png']").ParentElement!.Click();
        payment.WaitForAssertion(() => Assert.Contains("¡Pedido realizado! :)", payment.Markup));

        var charge = LastOrder["data"]!["charges"]![0]!;
        // Three of article 102 at 9.00 are charged as 27.00, with paid set to 1.
        Assert.Equal((27.0, 1), ((double)charge["amount"]!, (int)charge["paid"]!));
        // A card order also sends user 1 a printall message with the order number.
        Assert.Contains($"message to user 1: function#printall#{LastOrderNumber}", Servers.Backend.Lines);
        // Of the four jobs, job 1 is the receipt and job 3 the customer's copy of the card slip.
        Eventually(() => Assert.Equal(4, printer.Jobs.Count));
        Assert.Contains("para recoger tu factura.", printer.Jobs[1]);
        Assert.Contains("Copia para cliente", printer.Jobs[3]);
        Assert.Contains("IMPORTE: 27.00 EUR", printer.Jobs[3]);
    }

    [Fact]
    public async Task A_declined_card_payment_returns_to_the_menu_and_an_unreachable_terminal_shows_an_error()
    {
        await SetUp(cardTerminal: "127.0.0.1", printerPort: printer.Port);
        // The terminal is started without an approval, so the next payment is declined.
        Servers.Terminal();
        Add(Render<Home>(), 201);
        var orders = Servers.Backend.Orders.Count;

        // ClickAsync is awaited so the checks run after the payment handler has finished.
        await PaymentPage().Find("img[src='/images/bycard.png']").ParentElement!.ClickAsync(new());
        Assert.Equal("/home", Path);
        // A declined payment sends no order and keeps the cart.
        Assert.Equal(orders, Servers.Backend.Orders.Count);
        Assert.Single(Articles.cart.cartItems);

        var saved = await Database.GetConfiguration();
        saved.YavinIP = "127.0.0.2";
        await Database.UpdateConfiguration(saved);
        Navigation.NavigateTo("/payment");
        await PaymentPage().Find("img[src='/images/bycard.png']").ParentElement!.ClickAsync(new());
        Assert.True(Scripts.Called("showError", "No se ha podido conectar con el terminal de pago, por favor acude a caja."));
        Assert.Equal("/home", Path);
        Assert.Equal(orders, Servers.Backend.Orders.Count);
        Assert.Equal(GlobalVariablesData.TypeOfErrorEnum.ErrorPagoTarjeta, GlobalVariablesData.Instance.TypeOfError);
    }

    [Fact]
    public async Task An_unreachable_printer_still_completes_the_order_and_shows_the_printing_problem_for_that_order_alone()
    {
        // Keeping the port and disposing the printer gives the kiosk a printer address that
        // nothing listens on.
        var closedPort = printer.Port;
        printer.Dispose();
        await SetUp(printerPort: closedPort);
        Add(Render<Home>(), 211);
        var orders = Servers.Backend.Orders.Count;

        var payment = PaymentPage();
        payment.Find("img[src='/images/incash.png']").ParentElement!.Click();
        Eventually(() => Assert.Equal("/home", Path));

        // The order still reaches the backend; only printing fails, and the error names the order
        // by its last four digits.
        Assert.Equal(orders + 1, Servers.Backend.Orders.Count);
        Assert.Equal(GlobalVariablesData.TypeOfErrorEnum.ErrorImpresora, GlobalVariablesData.Instance.TypeOfError);
        var number = LastOrderNumber.ToString()[^4..];
        Assert.True(Scripts.Called("showError", $"Problemas en la impresión del ticket. Se ha completado el pedido #{number} pero no se ha podido imprimir el ticket, por favor acude a caja."));
        Assert.Empty(Articles.cart.cartItems);

        using var answering = new TestPrinter();
        var saved = await Database.GetConfiguration();
        // NetPrinter holds the printer as JSON with Ip and Port. Pointing it at a live printer
        // shows that the next order prints and succeeds, so the earlier error applied to that one
        // order.
        saved.NetPrinter = $$"""{"Ip":"127.0.0.1","Port":{{answering.Port}}}""";
        await Database.UpdateConfiguration(saved);
        Add(Render<Home>(), 211);
        payment = PaymentPage();
        payment.Find("img[src='/images/incash.png']").ParentElement!.Click();
        payment.WaitForAssertion(() => Assert.Contains("¡Pedido realizado! :)", payment.Markup));
        Assert.Contains("Su pedido es el número " + LastOrderNumber.ToString()[^4..], payment.Markup);
        Eventually(() => Assert.Contains(answering.Jobs, job => job.Contains("Total")));
    }

    [Fact]
    public async Task An_order_the_backend_refuses_shows_the_error_and_returns_to_the_menu()
    {
        await SetUp(printerPort: printer.Port);
        // No article is added, so the order has no items and the backend refuses it; nothing is
        // printed.
        var payment = PaymentPage();
        await payment.Find("img[src='/images/incash.png']").ParentElement!.ClickAsync(new());

        Assert.True(Scripts.Called("showError", "Error en el pedido. No se ha podido completar tu pedido, por favor acude a caja."));
        Assert.Equal(GlobalVariablesData.TypeOfErrorEnum.ErrorPedido, GlobalVariablesData.Instance.TypeOfError);
        Assert.Equal("/home", Path);
        Assert.Empty(printer.Jobs);
    }

    [Fact]
    public void The_card_amount_is_the_total_in_cents_rounded_with_options_times_quantity()
    {
        var coffee = new CartItem(new Article { Sale_price = "0.29", Quantity = 1 }, []);
        // 0.29 × 100 is 28.999999999999996 in floating point; rounding, rather than truncating,
        // gives 29 cents.
        Assert.Equal(29, Utilities.CalcularPrecioTotal([coffee]));

        var menu = new CartItem(new Article { Sale_price = "1.10", Quantity = 2 }, [new Combinado { Items = [new ElementosCombinado { PVP = "0.45" }] }]);
        // The menu's unit price with its option is 1.10 + 0.45 = 1.55, and times 2 that is 310
        // cents; adding the coffee's 29 gives 339.
        Assert.Equal(339, Utilities.CalcularPrecioTotal([coffee, menu]));
    }
}
