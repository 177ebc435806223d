/*
 * Shapes a family response whose IDGRUPO key is paired, through a ForeignModel attribute, with a
 * GRUPOS navigation property named GRUPOFAMILIAS. Five bool properties read and write the one
 * integer FLAG through ToolsModels, passing their own name as a literal. FLAG is non-nullable, so
 * it is passed as is, and each setter replaces FLAG with the returned integer.
 */
using Zenvevo.Library.Models.Master;
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Response
{
    /// <summary>
    /// ArticulosResponse.FAMILIA holds an instance of this type, so these fields and flags show up
    /// nested inside an article response.
    /// </summary>
    public class FamiliasResponse
    {
        public int ID { get; set; }
        public int CODIGO { get; set; }

        public int IDGRUPO { get; set; }
        [ForeignModel(ForeignKey = "IDGRUPO", ModelType = typeof(GRUPOS))]
        public GRUPOS? GRUPOFAMILIAS { get; set; }

        public string DESCRIPCION { get; set; }
        public int IDTIPOIMPUESTO { get; set; }
        public int IDARTICULO { get; set; }
        public int FLAG { get; set; }
        [Editable(false)]
        public bool NSERIE
        {
            get
            {
                // GetType() is FamiliasResponse unless the object is a subclass, and that type's
                // flag properties give each flag its bit in FLAG.
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "NSERIE");
            }
            set
            {
                // Setting NSERIE and then NCADUCIDAD gives the second call the FLAG written by the
                // first, since all five properties share that field.
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "NSERIE");
            }
        }
        [Editable(false)]
        public bool NCADUCIDAD
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "NCADUCIDAD");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "NCADUCIDAD");
            }
        }
        [Editable(false)]
        public bool IMPUTAR
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "IMPUTAR");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "IMPUTAR");
            }
        }
        [Editable(false)]
        public bool VISIBLE
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "VISIBLE");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "VISIBLE");
            }
        }
        [Editable(false)]
        public bool COMIDA
        {
            get
            {
                // As in the other flag properties, the literal equals the property name. Keep the
                // getter's and setter's literals in step when renaming.
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "COMIDA");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "COMIDA");
            }
        }
    }
}
