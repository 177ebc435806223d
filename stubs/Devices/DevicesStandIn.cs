// Stand-ins for the devices beside the kiosk, which can't be had here:
// - the card payment terminal's local HTTP interface, http://127.0.0.1:16125/localapi/v4/. It is a
//   billing device, so every payment is answered as unpaid unless the next one has been approved
//   through POST /control/approve-next, a control call that only tests use;
// - the ESC/POS receipt printers: TCP on 127.0.0.1:9100 (--printer-port), and a serial/USB port
//   given with --serial (such as one end of a socat pseudo-terminal pair). Each receipt is written
//   as text lines to the output and to receipts.txt (--receipts).
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class DevicesStandIn
{
    public static void Main(string[] args) => Create(args).Run();

    private static readonly object receiptsLock = new();

    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (builder.Configuration["urls"] == null)
            builder.WebHost.UseUrls("http://127.0.0.1:16125");
        builder.Logging.AddFilter("Microsoft", LogLevel.Warning);
        var app = builder.Build();
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var receipts = builder.Configuration["receipts"] ?? "receipts.txt";
        var approveNext = false;

        var terminal = app.MapGroup("/localapi/v4");
        terminal.MapGet("/ping", () =>
        {
            Console.WriteLine("[terminal] ping");
            return new { status = "ok" };
        });
        terminal.MapGet("/payment/{amount:int}", (int amount) =>
        {
            var euros = (amount / 100.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            if (!approveNext)
            {
                Console.WriteLine($"[terminal] payment of {amount} cents ({euros} EUR): declined");
                return Results.Json(new { status = "ko", message = "Operación denegada" });
            }
            approveNext = false;
            Console.WriteLine($"[terminal] payment of {amount} cents ({euros} EUR): approved");
            var code = Random.Shared.Next(100000, 999999);
            return Results.Json(new
            {
                status = "ok",
                clientCardTicket = $"VENTA\n{DateTime.Now:dd/MM/yyyy HH:mm}\n\nTARJETA ************4242\nAUT. {code}\n\nIMPORTE: {euros} EUR\n\nOPERACION APROBADA\n\nGracias"
            });
        });
        terminal.MapGet("/abort", () =>
        {
            Console.WriteLine("[terminal] abort");
            return new { status = "ok" };
        });
        app.MapPost("/control/approve-next", () =>
        {
            approveNext = true;
            Console.WriteLine("[terminal] the next payment will be approved");
        });

        var printer = new TcpListener(IPAddress.Loopback, int.Parse(builder.Configuration["printer-port"] ?? "9100"));
        app.Lifetime.ApplicationStarted.Register(() =>
        {
            printer.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    using var client = await printer.AcceptTcpClientAsync();
                    try { await Print(client.GetStream(), "network", receipts); }
                    catch (IOException) { }
                }
            });
            if (builder.Configuration["serial"] is string serial)
                _ = Task.Run(async () =>
                {
                    using var port = File.OpenRead(serial);
                    await Print(port, serial, receipts);
                });
        });
        app.Lifetime.ApplicationStopping.Register(printer.Stop);
        return app;
    }

    /// <summary>
    /// Reads ESC/POS bytes until the sender closes, and writes each printed line; control
    /// sequences are left out, and text bytes are read in the code page chosen with ESC t (PC437
    /// until then), as a printer draws them.
    /// </summary>
    private static async Task Print(Stream input, string source, string receipts)
    {
        var line = new StringBuilder();
        var buffer = new byte[4096];
        var codePage = Encoding.GetEncoding(437);
        int command = 0, skip = 0, read;
        bool choosingCodePage = false;
        while ((read = await input.ReadAsync(buffer)) > 0)
        {
            foreach (var b in buffer.AsSpan(0, read))
            {
                if (skip > 0)
                {
                    skip--;
                    if (choosingCodePage)
                        codePage = Encoding.GetEncoding(b switch { 2 => 850, 18 => 852, 19 => 858, _ => 437 });
                    choosingCodePage = false;
                }
                else if (command != 0)
                {
                    // ESC @ has no argument; the other commands the kiosk sends (ESC t, ESC !,
                    // ESC a, ESC d, GS !, GS V) have one.
                    skip = command == 0x1B && b == '@' ? 0 : 1;
                    choosingCodePage = command == 0x1B && b == 't';
                    if (command == 0x1D && b == 'V')
                        Write("------------------------------------------------", source, receipts);
                    command = 0;
                }
                else if (b is 0x1B or 0x1D)
                    command = b;
                else if (b == 0x0A)
                {
                    Write(line.ToString(), source, receipts);
                    line.Clear();
                }
                else if (b >= 0x20)
                    line.Append(codePage.GetString([b]));
            }
        }
    }

    private static void Write(string line, string source, string receipts)
    {
        Console.WriteLine($"[printer {source}] {line}");
        lock (receiptsLock)
            File.AppendAllText(receipts, line + Environment.NewLine);
    }
}
