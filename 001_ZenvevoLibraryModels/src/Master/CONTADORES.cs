/*
 * Holds one CONTADORES row: a nullable int per counter, plus SERIE, DESCRIPCION and IDCIERRE.
 * DOCUMENTO.StrConta returns the names of these properties as strings, for example "NFV" for
 * document ID 1 and "NFR" for 101. Renaming a property here therefore breaks its match with that
 * switch.
 */
namespace Zenvevo.Library.Models.Master
{
    public class CONTADORES
    {
        public int? ID { get; set; }
        /// <summary>
        /// NFV through NAB map one-to-one to DOCUMENTO IDs 1 to 10 in StrConta.
        /// </summary>
        public int? NFV { get; set; }
        public int? NFC { get; set; }
        public int? NAV { get; set; }
        public int? NAC { get; set; }
        public int? NRG { get; set; }
        public int? NTR { get; set; }
        public int? NCR { get; set; }
        public int? NPV { get; set; }
        public int? NPC { get; set; }
        public int? NAB { get; set; }
        public int? NGF { get; set; }
        public int? NAN { get; set; }
        public int? NANPED { get; set; } // PRESUPUESTO CLIENTE/PEDIDO
        public int? NANPRE { get; set; } // PRESUPUESTO CLIENTE/REMESA
        public int? NAP { get; set; }
        public int? NCN { get; set; } // COBRO A CUENTA
        public int? NIN { get; set; } // ANULAR COBRO A CUENTA
        public int? NSV { get; set; } //SELLOS
        /// <summary>
        /// NCU through NRE follow StrConta's IDs 17 to 24 in order.
        /// </summary>
        public int? NCU { get; set; }
        public int? NGA { get; set; }
        public int? NPR { get; set; }
        public int? NIS { get; set; }
        public int? NEC { get; set; }
        public int? NSC { get; set; }
        public int? NPE { get; set; }
        public int? NRE { get; set; }
        public int? AVS { get; set; } //CONTADOR AVISOS
        public int? VIS { get; set; } //CONTADOR VISITAS
        public int? NPT { get; set; } //CONTADOR PROMOTRANS

        public int? RMA { get; set; } // OBSOLETOOOO
        public int? DEP { get; set; }// OBOSLETOOOO
        /// <summary>
        /// NBASURA is StrConta's fallback. IDs 27 to 29 and 33 to 39, a null ID and every unlisted
        /// ID all resolve to it, so many document types share it.
        /// </summary>
        public int? NBASURA { get; set; }
        public int? FCH { get; set; }  // CONTADOR PARA FICHAJES
        public int? AUT { get; set; } // OBSOLETOOOOO
        public int? NFR { get; set; } //FACTURAS RECIBIDAS

        public string? SERIE { get; set; }
        public string? DESCRIPCION { get; set; }
        public int? IDCIERRE { get; set; }

    }
}
