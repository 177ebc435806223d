using Zenvevo.Library.Models.Response;
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Master
{
    /// <summary>
    /// Product family; the bool properties below are bits stored in FLAG.
    /// </summary>
    public class FAMILIAS
    {
        public int? ID { get; set; }
        public int? CODIGO { get; set; }
        public int? IDGRUPO { get; set; }
        public string? DESCRIPCION { get; set; }
        public int? IDTIPOIMPUESTO { get; set; }
        public int? IDARTICULO { get; set; }
        /// <summary>
        /// Holds every flag bit, so setting any bool property rewrites this value.
        /// </summary>
        public int? FLAG { get; set; }
        [Editable(false)]
        public bool NSERIE 
        { 
            // The getter passes only the type and property names, never FLAG, so its result does
            // not follow this record's FLAG value.
            get => new ToolsModels().GetFlagExists(GetType().Name, nameof(NSERIE)); 
            // The cast throws when FLAG is null, so FLAG must be set before any flag property.
            set => FLAG = new ToolsModels().GetNewFlag(value,(int)FLAG,GetType().Name,nameof(NSERIE)); 
        }
        [Editable(false)]
        public bool NCADUCIDAD 
        {
            get => new ToolsModels().GetFlagExists(GetType().Name, nameof(NCADUCIDAD));
            set => FLAG = new ToolsModels().GetNewFlag(value, (int)FLAG, GetType().Name, nameof(NCADUCIDAD)); 
        }
        [Editable(false)]
        public bool IMPUTAR 
        {
            get => new ToolsModels().GetFlagExists(GetType().Name, nameof(IMPUTAR));
            set => FLAG = new ToolsModels().GetNewFlag(value, (int)FLAG, GetType().Name, nameof(IMPUTAR)); 
        }
        [Editable(false)]
        public bool VISIBLE
        {
            get => new ToolsModels().GetFlagExists(GetType().Name, nameof(VISIBLE)); 
            set => FLAG = new ToolsModels().GetNewFlag(value, (int)FLAG, GetType().Name, nameof(VISIBLE)); 
        }
        [Editable(false)]
        public bool COMIDA 
        {
            get => new ToolsModels().GetFlagExists(GetType().Name, nameof(COMIDA));
            set => FLAG = new ToolsModels().GetNewFlag(value, (int)FLAG, GetType().Name, nameof(COMIDA)); 
        }
    }
}
