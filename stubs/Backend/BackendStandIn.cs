// Stand-in for the business's backend, which can't be had here: the kiosk API, the apps API
// (both under /api/) and the orders hub (/cartHub). It answers the calls the kiosk makes from its
// own data file (data.json), keeps what the kiosk sends in memory, and prints a line for each
// order, message, notification, created kiosk and hub call. It also draws the catalogue's and
// banner's images (/images/<name>.svg) as coloured tiles with their names.
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.SignalR;
using Zenvevo.Api.Controllers;
using Zenvevo.Library.Models.Brivolin;
using Zenvevo.Library.Models.Login;
using Zenvevo.Library.Util;

/// <summary>What the kiosk sent, in the order it came.</summary>
public class BackendLog
{
    public List<JsonObject> Orders { get; } = new();
    public List<string> Lines { get; } = new();

    public void Write(string line)
    {
        lock (Lines) Lines.Add(line);
        Console.WriteLine("[backend] " + line);
    }
}

public class CartHub(BackendLog log) : Hub
{
    public void OnCompletedOrder(string uuid, int idDoc) => log.Write($"hub OnCompletedOrder: {uuid} order {idDoc}");
}

public static class BackendStandIn
{
    public static void Main(string[] args) => Create(args).Run();

    /// <summary>The stand-in on http://127.0.0.1:5080 unless --urls says otherwise.</summary>
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (builder.Configuration["urls"] == null)
            builder.WebHost.UseUrls("http://127.0.0.1:5080");
        builder.Logging.AddFilter("Microsoft", LogLevel.Warning);
        builder.Services.AddSignalR();
        builder.Services.AddSingleton<BackendLog>();
        var app = builder.Build();

        var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!;
        var log = app.Services.GetRequiredService<BackendLog>();
        var business = data["business"]!;
        var businessUuid = (string)business["uuid"]!;
        var tokens = new HashSet<string>();
        var lastOrder = (int?)data["lastOrder"] ?? 0;

        var api = app.MapGroup("/api");
        // Calls made without a login carry the token of the day; calls after a login, its token.
        var open = api.MapGroup("").AddEndpointFilter(async (context, next) =>
            Bearer(context.HttpContext) == UtilsMethods.MySK(DateTime.Now) ? await next(context) : Results.Unauthorized());
        var logged = api.MapGroup("").AddEndpointFilter(async (context, next) =>
            tokens.Contains(Bearer(context.HttpContext)) ? await next(context) : Results.Unauthorized());

        api.MapGet("/Misc/getServerDate", () => Results.Json(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
        api.MapPut("/Misc/uploadToS3", (HttpContext context) => Bearer(context) == businessUuid ? Results.Ok() : Results.Unauthorized());

        open.MapPost("/login", (LoginData login) =>
        {
            var user = data["user"]!;
            if (login.Email != (string?)user["email"] || login.Password != (string?)user["password"])
                return Results.Unauthorized();
            var token = Guid.NewGuid().ToString("N");
            lock (tokens) tokens.Add(token);
            return Results.Json(new LoginResponse
            {
                Token = token,
                DatabaseData = [new DatabaseResponse { Name = (string?)business["name"], Uuid = businessUuid }]
            });
        });
        logged.MapGet("/TERMINALES_RESP/search", () => Totals(data["terminals"]!.AsArray()));
        logged.MapGet("/CLIENTEPROVEEDOR_RESP/strictSearch", (string[]? Criterias) =>
            Totals(data["customers"]!.AsArray().Where(record => (Criterias ?? []).All(criteria => Matches(record!, criteria)))));
        logged.MapGet("/TRATAMIENTOFP_RESP/getitem", (int id) => Totals(data["treatments"]!.AsArray().Where(record => (int?)record!["ID"] == id)));
        logged.MapGet("/PERSONAL_RESP/getitem", (int id) => Totals(data["staff"]!.AsArray().Where(record => (int?)record!["ID"] == id)));

        open.MapPost("/brivolin/create-restaurant", (CreateRestaurantData kiosk) =>
        {
            log.Write($"kiosk created: {kiosk.Uuid}/{kiosk.TpvId} (IsKiosk {kiosk.IsKiosk})");
            return $"Kiosko {kiosk.Uuid}/{kiosk.TpvId} creado";
        });
        // A licence check: the stand-in never enables the business.
        open.MapGet("/brivolin/checkBusinessEnabled", (string domain) =>
        {
            log.Write($"business check: {domain} refused");
            return "false";
        });

        open.MapGet("/SingleWeb/GetSettings", (HttpRequest request, string slug) =>
        {
            var found = new JsonArray();
            foreach (var terminal in data["settings"]!.AsArray())
            {
                if (slug != $"{businessUuid}/{terminal!["idterminal"]}")
                    continue;
                var settings = terminal.DeepClone();
                settings["uuid"] = businessUuid;
                settings["logo"] = Address(request, (string?)settings["logo"]);
                settings["homeimages"] = string.Join(",", ((string?)settings["homeimages"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(image => Address(request, image.Trim())));
                found.Add(settings);
            }
            return found;
        });
        open.MapGet("/SingleWeb/GetBussinesInfo", (string uuid) => uuid != businessUuid ? new JsonArray() :
            new JsonArray(new JsonObject { ["businessname"] = (string?)business["name"], ["dir"] = (string?)business["dir"], ["tlf"] = (string?)business["tlf"] }));
        open.MapGet("/SingleWeb/GetAllArticles", (HttpRequest request, string uuid) =>
        {
            if (uuid != businessUuid)
                return Results.NotFound();
            var catalogue = data["catalogue"]!.DeepClone();
            foreach (var group in catalogue["groups"]!.AsArray())
            {
                group!["urlphoto"] = Address(request, (string?)group["urlphoto"]);
                foreach (var family in group["families"]!.AsArray())
                {
                    family!["urlphoto"] = Address(request, (string?)family["urlphoto"]);
                    foreach (var article in family["articles"]!.AsArray())
                    {
                        article!["urlphoto"] = Address(request, (string?)article["urlphoto"]);
                        // The kiosk reads a menu's option groups as JSON text.
                        if (article["combineds"] is JsonObject combineds)
                        {
                            foreach (var option in combineds["combinados"]!.AsArray().SelectMany(combinado => combinado!["items"]!.AsArray()))
                                option!["IMAGEN"] = Address(request, (string?)option["IMAGEN"]);
                            article["combineds"] = combineds.ToJsonString();
                        }
                    }
                }
            }
            return Results.Json(catalogue);
        });

        open.MapPost("/Billing/CreateOrUpdateGeneral", (JsonObject order) =>
        {
            if (order["data"]?["items"] is not JsonArray { Count: > 0 })
                return Results.BadRequest("Pedido sin artículos");
            var number = Interlocked.Increment(ref lastOrder);
            var details = new JsonArray(order["data"]!["items"]!.AsArray().Select(item => (JsonNode)Detail(item!)).ToArray());
            var total = details.Sum(detail => Amount(detail!) + detail!["combinados"]!.AsArray().Sum(option => Amount(option!)));
            lock (log.Orders) log.Orders.Add(order);
            log.Write($"order {number}: table {order["data"]?["idTable"]}, {details.Count} lines, total {total:0.00}, {order["data"]?["comment"]}, charges {order["data"]?["charges"]?.ToJsonString(new() { WriteIndented = false }) ?? "none"}");
            return Results.Json(new JsonObject { ["id"] = number, ["numero"] = number, ["detalles"] = details });
        });
        open.MapPost("/waiterCall", (JsonObject message) => log.Write($"message to user {message["destination"]}: {message["message"]}"));
        open.MapPost("/Misc/sendNotification", (string objSend) => log.Write("notification: " + objSend));

        app.MapHub<CartHub>("/cartHub");
        app.MapGet("/images/{name}", (string name) =>
        {
            var title = System.Security.SecurityElement.Escape(Path.GetFileNameWithoutExtension(name));
            var hue = name.Sum(c => c) % 360;
            return Results.Text($"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"400\" height=\"400\"><rect width=\"100%\" height=\"100%\" fill=\"hsl({hue},60%,75%)\"/><text x=\"50%\" y=\"50%\" font-size=\"22\" font-family=\"sans-serif\" text-anchor=\"middle\" dominant-baseline=\"middle\">{title}</text></svg>", "image/svg+xml");
        });
        return app;
    }

    private static string Bearer(HttpContext context)
    {
        var header = context.Request.Headers.Authorization.ToString();
        return header.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..] : "";
    }

    private static TotalsResponse Totals(IEnumerable<JsonNode?> records)
    {
        var result = records.Cast<object>().ToList();
        return new TotalsResponse { TotalCount = result.Count, TotalPages = 1, TotalRegs = result.Count, Answer = "OK", Result = result };
    }

    /// <summary>A criterion as FIELD='value'.</summary>
    private static bool Matches(JsonNode record, string criteria)
    {
        var match = Regex.Match(criteria, @"^\s*(\w+)\s*=\s*'([^']*)'\s*$");
        return match.Success && record[match.Groups[1].Value]?.ToString() == match.Groups[2].Value;
    }

    /// <summary>An address in the data file, relative to this server, made absolute.</summary>
    private static string? Address(HttpRequest request, string? path) =>
        string.IsNullOrEmpty(path) || path.Contains("://") ? path : $"{request.Scheme}://{request.Host}/{path}";

    /// <summary>
    /// A receipt line from a posted item: the kiosk sends the price without tax (importeNet) and
    /// the tax (vat); the line's importeneto is the price the customer saw. A menu's options come
    /// with their units for one menu, so they are multiplied by the menus on the line.
    /// </summary>
    private static JsonObject Detail(JsonNode item, int menus = 1) => new()
    {
        ["unid"] = ((int?)item["unid"] ?? 1) * menus,
        ["importeneto"] = Math.Round(((double?)item["importeNet"] ?? 0) * (1 + ((double?)item["vat"] ?? 0) / 100), 2),
        ["articulo"] = new JsonObject { ["nommaquina"] = (string?)item["article"]?["kioskName"] },
        ["combinados"] = new JsonArray((item["combinados"]?.AsArray() ?? []).Select(option => (JsonNode)Detail(option!, (int?)item["unid"] ?? 1)).ToArray())
    };

    private static double Amount(JsonNode detail) => (int)detail["unid"]! * (double)detail["importeneto"]!;
}
