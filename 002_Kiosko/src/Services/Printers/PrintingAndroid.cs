/*
 * Turns a list of CmdLine entries into an ESC/POS byte stream and sends it to a network printer, a
 * USB printer or both, depending on which configuration fields hold JSON. Each line resets style
 * and alignment, then adds its own font, alignment and feed. A Partial line is held back and
 * printed together with the next one through Utilities.EdgeAlign. The stream ends with feeds, a
 * partial cut and a clear. GetCfg and CheckPrinter are called only after the bytes are built, and
 * any exception is logged and returns false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kiosko.Utils;
using ESCPOS_NET;
using ESCPOS_NET.Utilities;
using ESCPOS_NET.Emitters;
using System.Net.Sockets;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Kiosko.Services.Printers;

public class PrintingAndroid : PrinterService
{
    private readonly ILogger _logger;

    public PrintingAndroid(ILogger logger) : base(logger)
    {
        _logger = logger;
    }

    public override async Task<bool> Print(List<CmdLine> commands)
    {
        try
        {
            BaseCommandEmitter commandEmitter = new EPSON();
            List<byte[]> bytes = new List<byte[]>();
            // Initialize and set code page (Spanish Chars)
            bytes.Add(commandEmitter.Initialize());
            // Must come right after Initialize, because Initialize resets the printer's code page;
            // EscPosPrintText maps accented letters to byte values meant for the code page
            // selected here (PC858: PC850 with the euro sign).
            bytes.Add(commandEmitter.CodePage(CodePage.PC858_EURO));

            string leftPart = "";
            foreach (var cmd in commands)
            {
                // The text is rewritten in place, so the caller's CmdLine objects are changed too.
                cmd.PrintData = EscPosPrintText(cmd.PrintData);

                // Clear all styles every line print
                bytes.Add(commandEmitter.SetStyles(PrintStyle.None));
                // Align to Left by default
                bytes.Add(commandEmitter.LeftAlign());

                // Line Font Settings
                if (cmd.Bold) bytes.Add(commandEmitter.SetStyles(PrintStyle.Bold));
                if (cmd.BigFont) bytes.Add([BaseCommandValues.Cmd.GS, 33, 34]);
                // GS ! sets character size; if both flags are set, this later command is the one
                // that takes effect.
                if (cmd.ExtraBigFont) bytes.Add([BaseCommandValues.Cmd.GS, 33, 68]);
                if (cmd.Center) bytes.Add(commandEmitter.CenterAlign());
                // If both Center and Right are set, the right-align command comes last.
                if (cmd.Right) bytes.Add(commandEmitter.RightAlign());
                // Apply line feed
                if (cmd.Y > 0) bytes.Add(commandEmitter.FeedLines((int)cmd.Y));

                // Example: a Partial line "Total" followed by "12,50" prints as one line with
                // "Total" at the left edge and "12,50" at the right, using the second line's
                // styles. The second line's Partial flag is not looked at, and a Partial line at
                // the very end is never printed.
                if (!string.IsNullOrEmpty(leftPart))
                {
                    bytes.Add(commandEmitter.PrintLine(Utilities.EdgeAlign(leftPart, cmd.PrintData, cmd.BigFont || cmd.ExtraBigFont)));
                    leftPart = "";
                }
                else if (cmd.Partial)
                {
                    leftPart = cmd.PrintData;
                    continue;
                }
                else
                {
                    bytes.Add(commandEmitter.PrintLine(cmd.PrintData));
                }
            }

            // Leaves blank space below the last line before the cut.
            bytes.Add(commandEmitter.PrintLine("\r\n"));
            bytes.Add(commandEmitter.FeedLines(4));
            // Paper Cut
            bytes.Add(commandEmitter.PartialCut());
            // Clean all commands
            bytes.Add(commandEmitter.Clear());

            var cfg = await GetCfg();

            // When the printer check fails, nothing is sent.
            if (!await CheckPrinter()) return false;

            // Send Commands to Network Printer
            if (!string.IsNullOrEmpty(cfg.NetPrinter))
            {
                using Socket connector = new Socket(SocketType.Stream, ProtocolType.IP) { SendTimeout = 1000 };
                var netPrinter = JsonConvert.DeserializeObject<NetPrinter>(cfg.NetPrinter);
#pragma warning disable CS0618 // El tipo o el miembro están obsoletos
                connector.Connect(netPrinter.Ip, netPrinter.Port);
#pragma warning restore CS0618 // El tipo o el miembro están obsoletos
                // All command arrays are joined and sent in a single call.
                connector.Send(ByteSplicer.Combine(bytes.ToArray()));
                connector.Close();
            }

            // Send Commands to USB Printer
            if (!string.IsNullOrEmpty(cfg.UsbPrinter))
            {
                var usbPrinter = JsonConvert.DeserializeObject<UsbPrinter>(cfg.UsbPrinter);
                using var printer = Printer(usbPrinter);
                printer.Write(ByteSplicer.Combine(bytes.ToArray()));
            }

            bytes.Clear();
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(typeof(PrintingAndroid).Namespace + "-> Ha ocurrido un error al intentar imprimir: " + ex.Message);
            return false;
        }
    }

    public string EscPosPrintText(string vText)
    {
        // First, as í becomes the character ¡ is written with.
        vText = vText.Replace("¡", char.ConvertFromUtf32(173));
        vText = vText.Replace("ñ", char.ConvertFromUtf32(164));
        vText = vText.Replace("Ñ", char.ConvertFromUtf32(165));

        // Lowercase accented letters map to code-page characters; for uppercase, only É does, and
        // Á, Í, Ó and Ú lose their accent.
        vText = vText.Replace("á", char.ConvertFromUtf32(160));
        vText = vText.Replace("é", char.ConvertFromUtf32(130));
        vText = vText.Replace("í", char.ConvertFromUtf32(161));
        vText = vText.Replace("ó", char.ConvertFromUtf32(162));
        vText = vText.Replace("ú", char.ConvertFromUtf32(163));
        vText = vText.Replace("€", char.ConvertFromUtf32(213));

        vText = vText.Replace("Á", "A");
        vText = vText.Replace("É", char.ConvertFromUtf32(144));
        vText = vText.Replace("Í", "I");
        vText = vText.Replace("Ó", "O");
        vText = vText.Replace("Ú", "U");

        return vText;
    }
}
