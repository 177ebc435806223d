/*
 * Row of ids with three non-nullable doubles, STOCKMIN, STOCKMAX and STOCK; nothing here checks
 * that STOCK lies between the other two.
 */
namespace Zenvevo.Library.Models.TopModels
{
    public class LISTAS
    {
        public int ID { get; set; }
        public int IDARTICULO { get; set; }
        public int IDALMACEN { get; set; }
        public int IDUBICACION { get; set; }
        public double STOCKMIN { get; set; }
        public double STOCKMAX { get; set; }
        public double STOCK { get; set; }
        public int IDIMPUESTO { get; set; }
    }
}
