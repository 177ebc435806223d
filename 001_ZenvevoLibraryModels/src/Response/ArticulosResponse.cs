/*
 * Mirrors the ARTICULOS record as a response shape with related data attached. Each single foreign
 * key is paired with a navigation property whose ForeignModel attribute names that key property
 * and the model type to place there. Five List<object> collections also carry ForeignModel
 * attributes, but their ForeignKey, such as IDARTICULO or IDARTICULOPRIN, names no property of
 * this class, and their elements are untyped, with the element model recorded only in ModelType.
 * Numeric and date fields are non-nullable here, so unset values read 0 or DateTime.MinValue. The
 * flag properties work the integer FLAG through ToolsModels as ARTICULOS does, but pass FLAG
 * directly because it cannot be null.
 */
using Zenvevo.Library.Models.Master;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Response
{
    /// <summary>
    /// ID, IDIMPUESTO, IMPUESTO and the text fields CODIGO, DESCRIPCION, NOMMAQUINA and TIPO are
    /// virtual, so a subclass can override them; every other member is fixed.
    /// </summary>
    public class ArticulosResponse
    {
        public virtual int? ID { get; set; }
        public int? IDFAMILIA { get; set; }
        /// <summary>
        /// ForeignKey names the sibling property IDFAMILIA. The attached object is a
        /// FamiliasResponse, not a master record, so it brings its own GRUPOFAMILIAS link and flags
        /// along. The attribute is metadata only, so FAMILIA stays null until some code reads the
        /// attribute and fills it.
        /// </summary>
        [ForeignModel(ForeignKey = "IDFAMILIA", ModelType = typeof(FamiliasResponse))]
        public FamiliasResponse? FAMILIA { get; set; }
        public int? IDMARCA { get; set; }
        /// <summary>
        /// MARCA and TIPOUNIDAD are attached the same way, each keyed by the ID property directly
        /// above it and typed as a master record.
        /// </summary>
        [ForeignModel(ForeignKey = "IDMARCA", ModelType = typeof(MARCAS))]
        public MARCAS? MARCA { get; set; }
        public int? IDTIPOUNIDAD { get; set; }
        [ForeignModel(ForeignKey = "IDTIPOUNIDAD", ModelType = typeof(TIPOUNIDADES))]
        public TIPOUNIDADES? TIPOUNIDAD { get; set; }
        public virtual int? IDIMPUESTO { get; set; }
        /// <summary>
        /// The related type is IMPUESTOS, whose VALOR and RGOEQ are non-nullable, so an attached
        /// instance never holds null in them.
        /// </summary>
        [ForeignModel(ForeignKey = "IDIMPUESTO", ModelType = typeof(IMPUESTOS))]
        public virtual IMPUESTOS? IMPUESTO { get; set; }


        public virtual string? CODIGO { get; set; }
        public virtual string? DESCRIPCION { get; set; }
        public virtual string? NOMMAQUINA { get; set; }
        public virtual string? TIPO { get; set; }
        /// <summary>
        /// Unlike ARTICULOS, these numbers carry no ?, so a missing value can only appear as 0. A
        /// null coming from ARTICULOS has to be replaced by some number before it can be stored
        /// here.
        /// </summary>
        public double COSTEMEDIO { get; set; }
        public double COSTENETO { get; set; }
        public int PESAJE { get; set; }
        public double PESOFIJO { get; set; }
        public double PESOUNIDAD { get; set; }
        public double PESONETO { get; set; }
        public string? OBS { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads DateTime.MinValue rather than null.
        /// </summary>
        public DateTime FECHA { get; set; }
        public int? IDIMAGEN { get; set; }
        public double PROTEINAS { get; set; }
        public double GRASAS { get; set; }
        public double HIDRATOS { get; set; }
        public string? CODIGONOINDEX { get; set; }
        public string? IMPRESORAS_COMANDA { get; set; }
        public int DIASCADUCIDAD { get; set; }
        /// <summary>
        /// Non-nullable, unlike ARTICULOS.FLAG, so a new instance starts at 0 and every flag
        /// property below passes it to ToolsModels unchanged.
        /// </summary>
        public int FLAG { get; set; }

        /*Flags*/
        [Editable(false)]
        public bool AL_1
        {
            // The result is the flag's bit in FLAG, found among the flag properties of GetType().
            // That is the runtime type, so a subclass is looked up under its own name.
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_1");
            }
            set
            {
                // The setter replaces FLAG with GetNewFlag's result computed from the current
                // value, so setting AL_1 and then AL_2 hands the second call the integer written
                // by the first.
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_1");
            }
        }
        [Editable(false)]
        public bool AL_2
        {
            get
            {
                // Only the literal changes from one flag property to the next. It equals the
                // property's name, and both the getter and the setter must be edited when a flag
                // is renamed or copied.
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_2");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_2");
            }
        }
        [Editable(false)]
        public bool AL_3
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_3");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_3");
            }
        }
        [Editable(false)]
        public bool AL_4
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_4");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_4");
            }
        }
        [Editable(false)]
        public bool AL_5
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_5");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_5");
            }
        }
        [Editable(false)]
        public bool AL_6
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_6");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_6");
            }
        }
        [Editable(false)]
        public bool AL_7
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_7");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_7");
            }
        }
        [Editable(false)]
        public bool AL_8
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_8");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_8");
            }
        }
        [Editable(false)]
        public bool AL_9
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_9");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_9");
            }
        }
        [Editable(false)]
        public bool AL_10
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_10");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_10");
            }
        }
        [Editable(false)]
        public bool AL_11
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_11");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_11");
            }
        }
        [Editable(false)]
        public bool AL_12
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_12");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_12");
            }
        }
        [Editable(false)]
        public bool AL_13
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_13");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_13");
            }
        }
        [Editable(false)]
        public bool AL_14
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "AL_14");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "AL_14");
            }
        }
        [Editable(false)]
        public bool VEGANO
        {
            get
            {
                // VEGANO through PUBLICADO use the same pattern and the same FLAG integer as the
                // AL_ flags.
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "VEGANO");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "VEGANO");
            }
        }
        [Editable(false)]
        public bool VEGETARIANO
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "VEGETARIANO");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "VEGETARIANO");
            }
        }
        [Editable(false)]
        public bool NOVEDAD
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "NOVEDAD");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "NOVEDAD");
            }
        }
        [Editable(false)]
        public bool DESTACADO
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "DESTACADO");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "DESTACADO");
            }
        }
        [Editable(false)]
        public bool PUBLICADO
        {
            get
            {
                // PUBLICADO is the last flag property; the collections after it are not flags and
                // do not touch FLAG.
                return new ToolsModels().GetFlagExists(FLAG, GetType(), "PUBLICADO");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG, GetType(), "PUBLICADO");
            }
        }
        /*EndFlags*/

        //Precios
        [ForeignModel(ForeignKey = "IDARTICULO", ModelType = typeof(PRECIOS))]
        public List<object>? PRECIOS { get; set; }

        //Stocks
        [ForeignModel(ForeignKey = "IDARTICULO", ModelType = typeof(Zenvevo.Library.Models.TopModels.LISTAS))]
        public List<object>? STOCKS { get; set; }

        //Componentes
        [ForeignModel(ForeignKey = "IDARTICULOPRIN", ModelType = typeof(COMPONENTES))]
        public List<object>? COMPONENTES { get; set; }

        //Relaciones
        [ForeignModel(ForeignKey = "IDARTICULO", ModelType = typeof(RELACIONES))]
        public List<object>? RELACIONES { get; set; }

        //Detalles
        [ForeignModel(ForeignKey = "IDARTICULO", ModelType = typeof(TopModels.GENERAL_DETALLE))]
        public List<object>? DETALLES { get; set; }
    }
}
