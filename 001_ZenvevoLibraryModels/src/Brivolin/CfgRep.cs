/*
 * Two string-only configuration shapes; UpdateCfgRep repeats every CfgRep field and adds UUID to
 * pick the record to change.
 */
using System.ComponentModel;

namespace Zenvevo.Library.Models.Brivolin
{
    public class CfgRep
    {
        public string TAMBLOQUE { get; set; }
        public string NUMMARCAS { get; set; }
        public string MAXLATENCIA { get; set; }
        public string INCLATENCIA { get; set; }
        public string PRH { get; set; }
        /// <summary>
        /// DefaultValue only records 32000 as metadata; the property still starts as null unless a
        /// serializer or other code applies that default.
        /// </summary>
        [DefaultValue("32000")]
        public string LENB { get; set; }
        public string LIGERO { get; set; }
        public string TRAZAR { get; set; }
    }

    public class UpdateCfgRep
    {
        public string UUID { get; set; }
        public string TAMBLOQUE { get; set; }
        public string NUMMARCAS { get; set; }
        public string MAXLATENCIA { get; set; }
        public string INCLATENCIA { get; set; }
        public string PRH { get; set; }
        [DefaultValue("32000")]
        public string LENB { get; set; }
        public string LIGERO { get; set; }
        public string TRAZAR { get; set; }
    }
}
