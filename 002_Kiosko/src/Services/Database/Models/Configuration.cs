/*
 * Keeps all kiosk settings as one SQLite table row: terminal identity, user credentials, company
 * settings, table service and printer choices. UsbPrinter and NetPrinter hold JSON that
 * PrintingAndroid turns into printer objects, and Printer holds the Windows printer name that
 * PrintingWindows.UpdatePrinter saves.
 */
using SQLite;

namespace Kiosko.Services.Database.Models;

public class Configuration
{
    /// <summary>
    /// UpdateAsync and DeleteAsync find the row by Id, and a second insert with an Id already
    /// stored fails the key constraint.
    /// </summary>
    [PrimaryKey]
    public int Id { get; set; }
    public string? Uuid { get; set; }
    public int IdTerminal { get; set; }
    public bool HasPaymentConfigured { get; set; }
    public DateTime LastCheck { get; set; }
    public string? Printer { get; set; }

    // Usuario
    public string? Email { get; set; }
    public string? Password { get; set; }
    public int IdUser { get; set; }

    // Configuración del usuario
    public int IdCompany { get; set; }
    public int IdRate { get; set; }
    public int IdTrat { get; set; }
    public int IdCharge { get; set; }
    public int IdStore { get; set; }
    public int IncludeTax { get; set; }
    public int IdCount { get; set; }
    public int Factor { get; set; }
    public int IdBank { get; set; }

    // Configuración Table Service
    public string? YavinIP { get; set; }
    public int Table { get; set; }
    public bool HasTableServiceAvailable { get; set; }

    // Configuración Impresora
    public string? UsbPrinter { get; set; }
    public string? NetPrinter { get; set; }
}
