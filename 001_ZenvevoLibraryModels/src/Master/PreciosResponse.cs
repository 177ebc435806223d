/*
 * Mirrors PRECIOS with non-nullable ints and adds TARIFA, a NOMBRE_PRECIOS that ForeignModel links
 * through IDNOMBRE. Unset ids read as 0.
 */
using Zenvevo.Library.Models.Response;

namespace Zenvevo.Library.Models.Master
{
    public class PreciosResponse
    {
        public int ID { get; set; }
        public int IDARTICULO { get; set; }
        public int IDNOMBRE { get; set; }
        [ForeignModel(ModelType = typeof(NOMBRE_PRECIOS), ForeignKey = "IDNOMBRE")]
        public NOMBRE_PRECIOS? TARIFA { get; set; }
        public double PVP { get; set; }
        public DateTime FECHA_MODIFICADO { get; set; }
    }
}
