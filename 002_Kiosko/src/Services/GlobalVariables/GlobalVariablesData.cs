/*
 * Holds app-wide state (the kind of error last recorded and the out-of-service data) in one shared
 * instance. The private constructor and the static field make Instance the only way to reach it.
 */
using Kiosko.Models;

namespace Kiosko.Services.GlobalVariables;

public class GlobalVariablesData
{
    private static readonly GlobalVariablesData _instance = new GlobalVariablesData();

    public static GlobalVariablesData Instance => _instance;

    private GlobalVariablesData()
    {
    }

    public enum TypeOfErrorEnum
    {
        ErrorConexionInternet,
        ErrorImpresora,
        ErrorPagoTarjeta,
        ErrorPedido
    }

    public TypeOfErrorEnum TypeOfError { get; set; }
    public OutOfServiceModel OutOfService { get; set; } = new OutOfServiceModel();
}
