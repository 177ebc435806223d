/*
 * Fixed charge identifiers for cash and card payments.
 */
namespace Kiosko.DTO.Returns;
public class ReturnCodes
{
    public enum ChargeIds
    {
        Cash = 203,
        Card = 164
    }
}
