/*
 * Marks whether an order is eaten in or taken away.
 */
namespace Kiosko.Models
{
    public enum Place { Takeaway, EatIn }
}
