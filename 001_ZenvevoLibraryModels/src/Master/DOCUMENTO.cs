/*
 * Holds one DOCUMENTO row and derives StrConta from ID: the name of the CONTADORES property chosen
 * for that ID. The switch is the only link between the two classes. A new document type therefore
 * needs a case here, and also a matching property on CONTADORES if it is not to share NBASURA.
 */
using Zenvevo.Library.Models.Response;
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Master
{
    public class DOCUMENTO
    {
        public int? ID { get;set; }
        public string? DESCRIPCION { get; set; }
        public int? FACTOR { get; set; }

        /// <summary>
        /// Computed from ID on each read and never stored. There is no setter, and Editable(false)
        /// marks it as not editable.
        /// </summary>
        [Editable(false)]
        [Hidden]
        public String StrConta
        {
            // A null ID matches no case and falls to default, giving "NBASURA"; so do 0, negative
            // IDs and gaps such as 41 to 100. Examples: ID 12 gives "NAN" and ID 101 gives "NFR".
            get { switch (ID)
                {
                    case 27:
                    case 28:
                    case 29:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                        return "NBASURA";
                    case 1: return "NFV";
                    case 2: return "NFC";
                    case 3: return "NAV";
                    case 4: return "NAC";
                    case 5: return "NRG";
                    case 6: return "NTR";
                    case 7: return "NCR";
                    case 8: return "NPV";
                    case 9: return "NPC";
                    case 10: return "NAB";
                    case 11: return "NGF";
                    case 12: return "NAN";  //PRESUPUESTOS CLIENTES
                    case 13: return "NAP";  //PRESUPUESTOS PROVEEDORES
                    case 14: return "NCN"; // COBRO A CUENTA
                    case 15: return "NIN"; //ANULAR COBRO A CUENTA
                    case 16: return "NSV"; //SELLOS
                    case 17: return "NCU"; // COBROS
                    case 18: return "NGA"; // GASTOS
                    case 19: return "NPR"; // PROFORMA
                    case 20: return "NIS"; // INCIDENCIA DE STOCK
                    case 21: return "NEC"; // PEDIDO COMPRA
                    case 22: return "NSC"; // PEDIDO DE CLIENTE
                    case 23: return "NPE"; // PEDIDO CLIENTE
                    case 24: return "NRE"; // REMESA CLIENTE
                    case 25: return "NANPED"; // PRESUPUESTO CLIENTE/PEDIDO
                    case 26: return "NANPRE"; // PRESUPUESTO CLIENTE/REMESA
                    case 30: return "AVS"; // CONTADOR AVISOS
                    case 31: return "VIS"; //CONTADOR VISITAS
                    case 32: return "NPT"; // CONTADOR PROMOTRANS
                    case 40: return "FCH"; // FICHAJES
                    case 101:return "NFR"; //Facturas Recibidas
                    default: return "NBASURA"; // DOCUMENTO NO REGISTRADO
                }
            }
        }
    }
}
