using System.Text.RegularExpressions;
using Bunit;
using Kiosko.Components.Pages;
using Kiosko.Services.Articles;
using Kiosko.Services.Database;
using Kiosko.Services.GlobalVariables;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kiosko.Tests;

/// <summary>
/// The backend stand-in, started in-process once on a free loopback port, before the kiosk's code
/// first reads its address; and the card terminal stand-in on the port Payment.cs fixes.
/// </summary>
public static class Servers
{
    public static readonly BackendLog Backend = StartBackend();
    private static WebApplication? terminal;

    private static BackendLog StartBackend()
    {
        var app = BackendStandIn.Create(["--urls", "http://127.0.0.1:0"]);
        app.StartAsync().GetAwaiter().GetResult();
        Environment.SetEnvironmentVariable("KIOSKO_API_URL", app.Urls.First() + "/api/");
        Environment.SetEnvironmentVariable("KIOSKO_APPS_URL", app.Urls.First() + "/api/");
        return app.Services.GetRequiredService<BackendLog>();
    }

    public static string Terminal()
    {
        if (terminal == null)
        {
            terminal = DevicesStandIn.Create(["--urls", "http://127.0.0.1:16125", "--printer-port", "0", "--receipts", Path.GetTempFileName()]);
            terminal.StartAsync().GetAwaiter().GetResult();
        }
        return "http://127.0.0.1:16125";
    }
}

/// <summary>
/// The scripts the pages call, answered as kiosk.js does in a browser: the option borders that
/// ArticleDetail reads back are kept here.
/// </summary>
public class PageScripts : IJSRuntime
{
    public List<(string Name, object?[] Args)> Calls { get; } = new();
    private readonly HashSet<string> bordered = new();

    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object?[]? args) => InvokeAsync<TValue>(identifier, CancellationToken.None, args);

    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object?[]? args)
    {
        args ??= [];
        Calls.Add((identifier, args));
        if (identifier == "UncheckAllCombos")
            bordered.Clear();
        if (identifier == "ChangeTheCombos" && (bool)args[1]!)
            bordered.Add((string)args[0]!);
        if (identifier == "eval" && typeof(TValue) == typeof(bool))
            return ValueTask.FromResult((TValue)(object)bordered.Contains(Regex.Match((string)args[0]!, @"getElementById\('([^']+)'\)").Groups[1].Value));
        return ValueTask.FromResult(default(TValue)!);
    }

    public bool Called(string name, params object[] args) => Calls.Any(c => c.Name == name && c.Args.SequenceEqual(args));
}

/// <summary>
/// A kiosk with the services registered as Program.cs registers them, a data folder of its own and
/// the backend stand-in.
/// </summary>
public abstract class KioskTest : BunitContext
{
    protected PageScripts Scripts { get; } = new();
    private readonly string dataFolder = Directory.CreateTempSubdirectory("kiosko-tests").FullName;

    protected KioskTest()
    {
        _ = Servers.Backend;
        FileSystem.AppDataDirectory = dataFolder;
        GlobalVariablesData.Instance.OutOfService = new();
        Services.AddLogging();
        Services.AddSingleton<IConfiguration>(new ConfigurationBuilder().Build());
        Program.AddKioskServices(Services);
        Services.AddSingleton<IJSRuntime>(Scripts);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        Directory.Delete(dataFolder, true);
    }

    internal ArticlesService Articles => Services.GetRequiredService<ArticlesService>();
    protected KioskDatabase Database => Services.GetRequiredService<KioskDatabase>();
    protected NavigationManager Navigation => Services.GetRequiredService<NavigationManager>();
    protected string Path => "/" + Navigation.ToBaseRelativePath(Navigation.Uri);

    static KioskTest()
    {
        DefaultWaitTimeout = TimeSpan.FromSeconds(10);
        // A culture whose decimal mark is a dot, whatever the machine's.
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        // The clock of a tablet set to the restaurant's local time, whatever the machine's.
        Environment.SetEnvironmentVariable("TZ", "Europe/Madrid");
        TimeZoneInfo.ClearCachedData();
    }

    /// <summary>The button with that text.</summary>
    protected static AngleSharp.Dom.IElement Button<T>(IRenderedComponent<T> page, string text) where T : IComponent =>
        page.FindAll("button").First(button => button.TextContent.Trim() == text);

    /// <summary>Taps an article in the menu, raises its quantity and confirms it.</summary>
    protected static void Add(IRenderedComponent<Home> home, int article, int quantity = 1)
    {
        home.Find($"#a-{article}").Click();
        for (var i = 1; i < quantity; i++)
            home.Find("button.btn-warning").Click();
        Button(home, "Confirmar").Click();
    }

    /// <summary>Orders the menu with a cola (+0.50) and, when asked, an ice cream (+1.50).</summary>
    protected static void AddMenu(IRenderedComponent<Home> home, bool dessert = true)
    {
        home.Find("#a-103").Click();
        home.Find("#comboDiv-202").Click();
        Button(home, "Siguiente").Click();
        if (dessert)
            home.Find("#comboDiv-301").Click();
        Button(home, "Confirmar").Click();
    }

    /// <summary>
    /// Sets the kiosk up through the setup wizard, as the person installing it does; the catalogue
    /// is loaded at the end.
    /// </summary>
    protected async Task<IRenderedComponent<Login>> SetUp(string password = "kiosko2026", string? cardTerminal = null, string printer = "127.0.0.1", int printerPort = 9100, bool tableService = false)
    {
        var login = Render<Login>();
        WaitForStart(login);
        login.Find("#loginemail").Change("kiosko@casaejemplo.es");
        login.Find("#loginpassword").Change(password);
        await Next(login);
        if (password != "kiosko2026")
            return login;
        await Next(login);                                   // company
        login.Find("select").Change("1");
        await Next(login);                                   // terminal
        if (cardTerminal != null)
        {
            login.Find("#flexRadio1").Change("True");
            login.Find("input[type=text]").Change(cardTerminal);
        }
        await Next(login);                                   // card terminal
        login.Find("input[type=text]").Change(printer);
        login.Find("input[type=number]").Change(printerPort.ToString());
        await Next(login);                                   // printer
        await Next(login);                                   // counter customer
        await Next(login);                                   // default table
        if (tableService)
            login.Find("#flexRadio1").Change("True");
        await Next(login);                                   // table service
        await Next(login);                                   // summary: save
        return login;
    }

    /// <summary>
    /// Waits for the render that follows a page's asynchronous start; a start that finished before
    /// the first render brings none, and the page is ready already.
    /// </summary>
    protected static void WaitForStart<T>(IRenderedComponent<T> page) where T : IComponent
    {
        try
        {
            page.WaitForState(() => page.RenderCount > 1, TimeSpan.FromSeconds(5));
        }
        catch (Bunit.Extensions.WaitForHelpers.WaitForFailedException)
        {
        }
    }

    /// <summary>
    /// Waits until the assertion holds; for what the kiosk changes after its last render.
    /// </summary>
    protected static void Eventually(Action assertion)
    {
        var deadline = DateTime.Now + DefaultWaitTimeout;
        while (true)
        {
            try
            {
                assertion();
                return;
            }
            catch (Xunit.Sdk.XunitException) when (DateTime.Now < deadline)
            {
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>Opens the kiosk at its start, as a browser does, and waits for the start check.</summary>
    protected IRenderedComponent<Kiosko.Components.Routes> Start(string expectedPath)
    {
        var routes = Render<Kiosko.Components.Routes>();
        routes.WaitForAssertion(() => Assert.Equal(expectedPath, Path));
        return routes;
    }

    protected static Task Next(IRenderedComponent<Login> login) => login.Find(".payback").ClickAsync(new MouseEventArgs());
}
