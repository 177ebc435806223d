/*
 * Prints CmdLine entries through System.Drawing on a named Windows printer, lists the installed
 * printers and saves the chosen printer name in the Configuration row. Print registers a PrintPage
 * handler that draws each line from the top down, then calls PrintDocument.Print, which raises
 * that handler. UpdatePrinter writes only to the database and leaves the printer field unchanged.
 */
using Microsoft.Extensions.Logging;
using Kiosko.Services.Database;
using System.Drawing.Printing;
using System.Drawing;

namespace Kiosko.Services.Printers;

public class PrintingWindows : PrinterService
{
    private readonly ILogger _logger;
    public string printer;

	public PrintingWindows(ILogger logger) : base(logger)
	{
        _logger = logger;
        printer = "";
	}

    public override async Task<bool> Print(List<CmdLine> commands)
    {
        try
        {
            // Create a PrintDocument object for printing
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = printer;
            printDocument.PrintPage += (sender, e) =>
            {
                float yPosition = 0;

                foreach (var cmd in commands)
                {
                    // Each command is given the page arguments and the current vertical position
                    // before its font is asked for.
                    cmd.e = e;
                    cmd.Y = yPosition;
                    // Get the font for the line
                    Font printFont = cmd.GetFont();
                    SizeF size = e.Graphics.MeasureString(cmd.PrintData, printFont);
                    float x = 0;
                    float printableWidth = e.PageSettings.PrintableArea.Width;
                    // Example: a printable width of 280 and a text width of 100 give x = 90 when
                    // centered and x = 180 when right-aligned; Right wins if both are set.
                    if (cmd.Center) x = (printableWidth - size.Width) / 2;
                    if (cmd.Right) x = printableWidth - size.Width;
                    PointF point = new PointF(x, yPosition);

                    e.Graphics.DrawString(cmd.PrintData, printFont, Brushes.Black, point);
                    // A Partial line doesn't move y, so the next line is drawn on the same row.
                    if (!cmd.Partial) yPosition += printFont.GetHeight(e.Graphics);
                }
            };
            printDocument.Print();
            }
        catch (Exception ex)
        {
            _logger.LogError(typeof(PrintingWindows).Namespace + "->" + ex.Message);
            return false;
        }
        return true;
    }
    public List<string> PrintersListing()
    {
        try
        {
            List<string> printers = new List<string>();
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                printers.Add(PrinterSettings.InstalledPrinters[i]);
            }
            return printers;
        }
        catch (Exception ex)
        {
            _logger.LogError(typeof(Articles.ArticlesService).Namespace + "->" + ex.Message);
            return new List<string>();
        }
    }

    public async Task<bool> UpdatePrinter(string selectedPrinter)
    {
        KioskDatabase _kioskDatabase = new KioskDatabase();
        var cfg = await _kioskDatabase.GetConfiguration();
        cfg.Printer = selectedPrinter;
        // UpdateAsync returns the number of rows changed, so false means no row matched cfg's Id.
        return await _kioskDatabase.UpdateConfiguration(cfg) > 0;
    }
}
