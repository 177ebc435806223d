/*
 * Holds one FAMILIAS row whose FLAG integer backs five bool properties: NSERIE, NCADUCIDAD,
 * IMPUTAR, VISIBLE and COMIDA. Each getter and setter builds a new ToolsModels and passes it FLAG,
 * this type and the property's own name. Which bit each option owns is therefore decided there,
 * not here.
 */
using Zenvevo.Library.Models.Response;
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Master
{
    public class FAMILIAS
    {
        public int? ID { get; set; }
        public int? CODIGO { get; set; }
        public int? IDGRUPO { get; set; }
        public string? DESCRIPCION { get; set; }
        public int? IDTIPOIMPUESTO { get; set; }
        public int? IDARTICULO { get; set; }
        /// <summary>
        /// FLAG is the only stored state behind the five bools. Writing FLAG directly changes what
        /// all of them read, and each bool setter rewrites FLAG from its current value.
        /// </summary>
        public int? FLAG { get; set; }
        [Editable(false)]
        public bool NSERIE 
        { 
            // The getter reads the flag's bit in this record's FLAG.
            get => new ToolsModels().GetFlagExists(FLAG ?? 0, GetType(), nameof(NSERIE)); 
            // A null FLAG is taken as 0, as on ARTICULOS.
            set => FLAG = new ToolsModels().GetNewFlag(value,FLAG ?? 0,GetType(),nameof(NSERIE)); 
        }
        [Editable(false)]
        public bool NCADUCIDAD 
        {
            get => new ToolsModels().GetFlagExists(FLAG ?? 0, GetType(), nameof(NCADUCIDAD));
            set => FLAG = new ToolsModels().GetNewFlag(value, FLAG ?? 0, GetType(), nameof(NCADUCIDAD)); 
        }
        /// <summary>
        /// As on the other four, Editable(false) applies only to the computed property; FLAG itself
        /// carries no such attribute.
        /// </summary>
        [Editable(false)]
        public bool IMPUTAR 
        {
            get => new ToolsModels().GetFlagExists(FLAG ?? 0, GetType(), nameof(IMPUTAR));
            set => FLAG = new ToolsModels().GetNewFlag(value, FLAG ?? 0, GetType(), nameof(IMPUTAR)); 
        }
        [Editable(false)]
        public bool VISIBLE
        {
            get => new ToolsModels().GetFlagExists(FLAG ?? 0, GetType(), nameof(VISIBLE)); 
            set => FLAG = new ToolsModels().GetNewFlag(value, FLAG ?? 0, GetType(), nameof(VISIBLE)); 
        }
        [Editable(false)]
        public bool COMIDA 
        {
            get => new ToolsModels().GetFlagExists(FLAG ?? 0, GetType(), nameof(COMIDA));
            set => FLAG = new ToolsModels().GetNewFlag(value, FLAG ?? 0, GetType(), nameof(COMIDA)); 
        }
    }
}
