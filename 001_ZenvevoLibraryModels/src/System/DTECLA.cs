/*
 * Row shape with an IDMTECLA reference, a function id and value, double X, Y, ANCHO and ALTO, int
 * colour and style settings, three LB text fields and font details.
 */
namespace Zenvevo.Library.Models.System
{
    public class DTECLA
    {
        public int ID { get; set; }
        public int IDMTECLA { get; set; }
        public int IDFUNCIONTECLA { get; set; }
        public string VALORFUNCION { get; set; }
        /// <summary>
        /// Position and size are doubles, so fractional values are kept; the other numeric settings
        /// are ints apart from FONTSIZE.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }
        public double ANCHO { get; set; }
        public double ALTO { get; set; }
        public int COLOR { get; set; }
        public int BORDE { get; set; }
        public int KEYCODE { get; set; }
        public string LBHIGH { get; set; }
        public string LBMID { get; set; }
        public string LBLOW { get; set; }
        public int IDFOTOART { get; set; }
        public double FONTSIZE { get; set; }
        public string FONTNAME { get; set; }
        public int FORECOLOR { get; set; }
        public int BACKCOLOR { get; set; }
        public int BOTONVISIBLE { get; set; }
        public int STRETCH { get; set; }
        public int SHAPE { get; set; }
    }
}
