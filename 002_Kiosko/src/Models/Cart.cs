/*
 * Holds cart line items with a running total and unit count.
 */
namespace Kiosko.Models
{
    public class Cart
    {
        public List<CartItem> cartItems { get; set; }
        public double Total { get; set; }
        public int NumberOfItems { get; set; }
    }
}
