/*
 * Forms the shared base for ticket printers. It keeps the last printer status as a PrinterEvents
 * value, with Spanish display text, and probes the configured printers. The printer configuration
 * is read from the local KioskDatabase as JSON strings, holding one NetPrinter and one UsbPrinter.
 * CheckPrinter sends the ESC/POS initialize command (ESC @) through a TCP socket and/or a serial
 * port, and the static Printer overloads build ESC/POS printer objects for those configurations.
 * Subclasses implement Print over a list of CmdLine items, each describing one line of text with
 * its alignment and font flags.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Sockets;
using ESCPOS_NET;
using ESCPOS_NET.Emitters;
using ESCPOS_NET.Utilities;
using Newtonsoft.Json;
using Kiosko.Services.Database;
using Kiosko.Services.Database.Models;
using Kiosko.Services.GlobalVariables;
using Microsoft.Extensions.Logging;

namespace Kiosko.Services.Printers;
public abstract class PrinterService
{
    public enum PrinterEvents
    {
        Sin_Error,
        Falta_Papel,
        Error_Corte,
        Atasco_Papel,
        Sin_Papel,
        Off_Line,
        Error_General
    }

    public PrinterEvents PrinterError { get; set; }

    /// <summary>
    /// Maps PrinterError to Spanish display text; a value outside the declared enum members falls
    /// to "Error desconocido".
    /// </summary>
    public string StrPrinterError
    {
        get
        {
            return PrinterError switch
            {
                PrinterEvents.Sin_Error => "Sin errores",
                PrinterEvents.Falta_Papel => "Falta papel",
                PrinterEvents.Error_Corte => "Error de corte",
                PrinterEvents.Atasco_Papel => "Atasco de papel",
                PrinterEvents.Sin_Papel => "Sin papel",
                PrinterEvents.Off_Line => "Fuera de línea",
                PrinterEvents.Error_General => "Error general",
                _ => "Error desconocido",
            };
        }
    }

    protected PrinterService(ILogger logger)
    {
    }

    /// <summary>
    /// Probes the network printer first and the serial printer second; a printer with an empty
    /// config string is skipped, so with neither configured it returns true without any I/O. Any
    /// exception, from the database read, the JSON or the connection, fills the shared
    /// out-of-service message, sets TypeOfError to ErrorImpresora and returns false. A network
    /// failure means the serial printer is never probed.
    /// </summary>
    public async Task<bool> CheckPrinter()
    {
        try
        {
            Configuration cfgKiosko = await GetCfg();
            List<byte[]> command = new(1) { new byte[] { BaseCommandValues.Cmd.ESC, 0x40 } };

            if (!string.IsNullOrEmpty(cfgKiosko.NetPrinter))
            {
                using Socket socket = new(SocketType.Stream, ProtocolType.IP) { SendTimeout = 1000 };
                // Port falls back to 9100 when the JSON leaves it out.
                NetPrinter netPrinter = JsonConvert.DeserializeObject<NetPrinter>(cfgKiosko.NetPrinter);
                socket.Connect(netPrinter.Ip, netPrinter.Port);
                socket.Send(ByteSplicer.Combine(command.ToArray()));
                socket.Close();
            }
            if (!string.IsNullOrEmpty(cfgKiosko.UsbPrinter))
            {
                UsbPrinter usbPrinter = JsonConvert.DeserializeObject<UsbPrinter>(cfgKiosko.UsbPrinter)!;
                using SerialPrinter printer = Printer(usbPrinter);
                printer.Write(ByteSplicer.Combine(command.ToArray()));
            }
        }
        catch (Exception e)
        {
            // Writes into the existing OutOfService object of the shared GlobalVariablesData
            // singleton.
            GlobalVariablesData.Instance.OutOfService.Title = "Error en la impresión de los tickets";
            GlobalVariablesData.Instance.OutOfService.Body = "Se ha completado el pedido pero no se ha podido imprimir el ticket, por favor acude a caja.";
            GlobalVariablesData.Instance.OutOfService.ErrorDescription = $"Error: {e.Message}";
            GlobalVariablesData.Instance.TypeOfError = GlobalVariablesData.TypeOfErrorEnum.ErrorImpresora;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Opens a new KioskDatabase for each call, so each call reads the configuration again.
    /// </summary>
    public static async Task<Configuration> GetCfg()
    {
        KioskDatabase cfgDB = new KioskDatabase();
        return await cfgDB.GetConfiguration();
    }

    public static ImmediateNetworkPrinter Printer(NetPrinter netPrinter)
    {
        return new ImmediateNetworkPrinter(new ImmediateNetworkPrinterSettings { ConnectionString = $"{netPrinter.Ip}:{netPrinter.Port}", PrinterName = "" });
    }

    public static SerialPrinter Printer(UsbPrinter usbPrinter)
    {
        return new SerialPrinter(portName: usbPrinter.PortName, baudRate: usbPrinter.baudRate);
    }
    public abstract Task<bool> Print(List<CmdLine> commands);
}

/// <summary>
/// Describes one line of ticket output: alignment, font size and weight flags, the text, and
/// drawing details for System.Drawing printing.
/// </summary>
public class CmdLine
{
    private bool isPartial { get; set; }
    public float Y { get; set; }
    public bool Center { get; set; }
    public bool Left { get; set; }
    public bool Right { get; set; }
    public bool BigFont { get; set; }
    public bool ExtraBigFont { get; set; }
    public bool NormalFont { get; set; }
    /// <summary>
    /// Setting Partial to false appends a newline, ending the line; for example, PrintData "Total"
    /// becomes "Total\n". Each further false appends another newline, while true leaves the text
    /// open for more on the same line.
    /// </summary>
    public bool Partial
    {
        get { return isPartial; }
        set
        {
            if (value == false)
                PrintData += "\n";
            isPartial = value;
        }
    }
    public bool Bold { get; set; }
    public string PrintData { get; set; } = "";
    public PrintPageEventArgs e { get; set; }
    public virtual Font font { get; set; }
    public virtual PointF Rectangle { get; set; }
    /// <summary>
    /// Starts at 12 pt: BigFont doubles it to 24, ExtraBigFont multiplies it by 4 to 48, and both
    /// together give 96. NormalFont is not read here.
    /// </summary>
    public virtual Font GetFont()
    {
        int fontSize = 12;
        FontStyle estilo = FontStyle.Regular;
        if (BigFont)
        {
            fontSize *= 2;
        }
        if (ExtraBigFont)
        {
            fontSize *= 4;
        }
        if (Bold)
        {
            estilo = FontStyle.Bold;
        }

        return new Font("Calibri", fontSize, estilo);
    }
}

public class NetPrinter
{
    public string Ip { get; set; }
    public int Port { get; set; } = 9100;
}
public class UsbPrinter
{
    public string PortName { get; set; }
    /// <summary>
    /// 115200 baud is used when the JSON leaves baudRate out.
    /// </summary>
    public int baudRate { get; set; } = 115200;
}
