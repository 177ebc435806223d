/*
 * Holds one COMPONENTES row tying IDARTICULOPRIN to IDARTICULOSUB with UNIDADES and NETO.
 * COSTENETO and COSTEMEDIO are marked Editable(false) yet keep public setters.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Master
{
    public class COMPONENTES
    {
        public int? ID { get; set; }
        public int? IDARTICULOPRIN { get; set; }
        public int? IDARTICULOSUB { get; set; }
        public double UNIDADES { get; set; }
        public double NETO { get; set; }
        [Editable(false)]
        public double COSTENETO { get; set; }
        [Editable(false)]
        public double COSTEMEDIO { get; set; }
    }
}
