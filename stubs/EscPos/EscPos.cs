// Replacement for the ESCPOS_NET library, which NuGet does not serve: only the members that
// PrinterService and PrintingAndroid call, emitting standard ESC/POS byte sequences and writing
// them to a TCP or serial printer.
using System.IO.Ports;
using System.Net.Sockets;

namespace ESCPOS_NET
{
    public abstract class BasePrinter : IDisposable
    {
        public abstract void Write(byte[] bytes);

        /// <summary>Each Write here opens and closes its own connection, so there is nothing left to release.</summary>
        public void Dispose() { }
    }

    /// <summary>A printer on a serial or USB port: each Write opens the port, writes and closes it.</summary>
    public class SerialPrinter(string portName, int baudRate) : BasePrinter
    {
        public override void Write(byte[] bytes)
        {
            using SerialPort port = new(portName, baudRate);
            port.Open();
            port.Write(bytes, 0, bytes.Length);
            port.Close();
        }
    }

    public class ImmediateNetworkPrinterSettings
    {
        /// <summary>host:port of the printer.</summary>
        public string ConnectionString { get; set; } = "";
        public string PrinterName { get; set; } = "";
    }

    /// <summary>A network printer: each Write connects, sends and disconnects.</summary>
    public class ImmediateNetworkPrinter(ImmediateNetworkPrinterSettings settings) : BasePrinter
    {
        public override void Write(byte[] bytes)
        {
            int colon = settings.ConnectionString.LastIndexOf(':');
            using TcpClient client = new(settings.ConnectionString[..colon], int.Parse(settings.ConnectionString[(colon + 1)..]));
            client.GetStream().Write(bytes);
        }
    }
}

namespace ESCPOS_NET.Emitters
{
    public enum PrintStyle : byte
    {
        None = 0,
        Bold = 0x08
    }

    /// <summary>Values are the printer's code page numbers for ESC t.</summary>
    public enum CodePage : byte
    {
        PC852_LATIN2 = 18,
        PC858_EURO = 19
    }

    public static class BaseCommandValues
    {
        public static class Cmd
        {
            public const byte ESC = 0x1B;
            public const byte GS = 0x1D;
            public const byte LF = 0x0A;
        }
    }

    public abstract class BaseCommandEmitter
    {
        private const byte ESC = BaseCommandValues.Cmd.ESC;

        /// <summary>ESC @: resets the printer and clears its buffer.</summary>
        public byte[] Initialize() => [ESC, (byte)'@'];
        public byte[] Clear() => Initialize();
        public byte[] CodePage(CodePage codePage) => [ESC, (byte)'t', (byte)codePage];
        /// <summary>ESC !: print mode.</summary>
        public byte[] SetStyles(PrintStyle style) => [ESC, (byte)'!', (byte)style];
        public byte[] LeftAlign() => [ESC, (byte)'a', 0];
        public byte[] CenterAlign() => [ESC, (byte)'a', 1];
        public byte[] RightAlign() => [ESC, (byte)'a', 2];
        public byte[] FeedLines(int lines) => [ESC, (byte)'d', (byte)lines];
        /// <summary>GS V 1.</summary>
        public byte[] PartialCut() => [BaseCommandValues.Cmd.GS, (byte)'V', 1];

        /// <summary>Each character as one byte (the text already holds code-page values), then a line feed.</summary>
        public byte[] PrintLine(string? line) => [.. (line ?? "").Select(c => (byte)c), BaseCommandValues.Cmd.LF];
    }

    public class EPSON : BaseCommandEmitter
    {
    }
}

namespace ESCPOS_NET.Utilities
{
    public static class ByteSplicer
    {
        public static byte[] Combine(params byte[][] arrays) => [.. arrays.SelectMany(a => a)];
    }
}
