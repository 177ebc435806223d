/*
 * Defines plain master-data records whose stored fields are all nullable, apart from the date on
 * CADUCIDAD and the two doubles on IMPUESTOS. ARTICULOS adds computed members: StrTipo turns the
 * one-letter TIPO code into a display label, and a block of bool properties each reads or writes
 * one named flag held in the shared integer FLAG. Each flag getter and setter creates a new
 * ToolsModels and hands it three things: the current FLAG (0 when null), the object's runtime type
 * and the flag's name. The setter stores the returned integer back into FLAG. Because all flags
 * share that one field, each setter starts from whatever value the previous one left there.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Zenvevo.Library.Models.Master
{
    /// <summary>
    /// Every stored field is nullable, so a value that was never assigned reads as null rather than
    /// 0 or DateTime.MinValue, and consumers must handle null on every numeric and date field.
    /// </summary>
    public class ARTICULOS
    {
        public int? ID { get; set; }
        public int? IDFAMILIA { get; set; }
        public int? IDMARCA { get; set; }
        public int? IDTIPOUNIDAD { get; set; }
        public int? IDIMPUESTO { get; set; }
        public string? CODIGO { get; set; }
        public string? DESCRIPCION { get; set; }
        public string? NOMMAQUINA { get; set; }
        public string? TIPO { get; set; }

        /// <summary>
        /// Derived, get-only label. Editable(false) marks it as not editable for code that reads
        /// DataAnnotations metadata, and there is no setter to change TIPO through it.
        /// </summary>
        [Editable(false)]
        public string StrTipo
        {
            get
            {


                // The match is exact and case-sensitive: TIPO "S" returns "Servicio", while "s",
                // null or any code not listed falls to "Desconocido". A new code needs its own
                // case here, or it will display as unknown.
                switch (TIPO)
                {
                    case "P":
                        return "Elaborado";
                    case "S":
                        return "Servicio";
                    case "X":
                        return "Mixto";
                    case "A":
                        return "Almacén";
                    case "T":
                        return "Tarea";
                    case "I":
                        return "Incidencia";
                    case "H":
                        return "Texto libre";
                    case "D":
                        return "Descatalogado";
                    default:
                        return "Desconocido";
                }
            }
        }

        public double? COSTEMEDIO { get; set; }
        public double? COSTENETO { get; set; }
        public int? PESAJE { get; set; }
        public double? PESOFIJO { get; set; }
        public double? PESOUNIDAD { get; set; }
        public double? PESONETO { get; set; }
        public string? OBS { get; set; }
        public DateTime? FECHA { get; set; }
        public int? IDIMAGEN { get; set; }
        public double? PROTEINAS { get; set; }
        public double? GRASAS { get; set; }
        public double? HIDRATOS { get; set; }
        public string? CODIGONOINDEX { get; set; }
        public string? IMPRESORAS_COMANDA { get; set; }
        public int? DIASCADUCIDAD { get; set; }
        /// <summary>
        /// Backing store for every flag property below. Each of them treats null as 0, and the
        /// first assignment to any flag makes FLAG non-null, even when the flag is set to false.
        /// </summary>
        public int? FLAG { get; set; }

        /*Flags*/
        [Editable(false)]
        public bool AL_1
        {
            get
            {
                // Passes FLAG (or 0 when null), GetType() and the literal "AL_1", which equals
                // this property's name. GetType() is the runtime type, so a subclass passes its
                // own type. ToolsModels receives only the string, so renaming the property without
                // changing the literal leaves it tied to the old name.
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_1");
            }
            set
            {
                // A fresh ToolsModels is created on each access. Its return value replaces FLAG as
                // a whole, so the flag's state lives only in FLAG and nothing else on the object
                // changes.
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_1");
            }
        }
        [Editable(false)]
        public bool AL_2
        {
            get
            {
                // AL_2 through AL_14 repeat the AL_1 pattern and differ only in the literal name.
                // When copying a block for a new flag, change the name in both the getter and the
                // setter.
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_2");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_2");
            }
        }
        [Editable(false)]
        public bool AL_3
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_3");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_3");
            }
        }
        [Editable(false)]
        public bool AL_4
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_4");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_4");
            }
        }
        [Editable(false)]
        public bool AL_5
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_5");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_5");
            }
        }
        [Editable(false)]
        public bool AL_6
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_6");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_6");
            }
        }
        [Editable(false)]
        public bool AL_7
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_7");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_7");
            }
        }
        [Editable(false)]
        public bool AL_8
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_8");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_8");
            }
        }
        [Editable(false)]
        public bool AL_9
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_9");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_9");
            }
        }
        [Editable(false)]
        public bool AL_10
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_10");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_10");
            }
        }
        [Editable(false)]
        public bool AL_11
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_11");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_11");
            }
        }
        [Editable(false)]
        public bool AL_12
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_12");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_12");
            }
        }
        [Editable(false)]
        public bool AL_13
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_13");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_13");
            }
        }
        [Editable(false)]
        public bool AL_14
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_14");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "AL_14");
            }
        }
        [Editable(false)]
        public bool VEGANO
        {
            get
            {
                // VEGANO, VEGETARIANO, NOVEDAD, DESTACADO and PUBLICADO follow the same pattern as
                // the AL_ flags and share the same FLAG integer with them.
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "VEGANO");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "VEGANO");
            }
        }
        [Editable(false)]
        public bool VEGETARIANO
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "VEGETARIANO");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "VEGETARIANO");
            }
        }
        [Editable(false)]
        public bool NOVEDAD
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "NOVEDAD");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "NOVEDAD");
            }
        }
        [Editable(false)]
        public bool DESTACADO
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "DESTACADO");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "DESTACADO");
            }
        }
        [Editable(false)]
        public bool PUBLICADO
        {
            get
            {
                return new ToolsModels().GetFlagExists(FLAG.HasValue ? FLAG.Value : 0, GetType(), "PUBLICADO");
            }
            set
            {
                FLAG = new ToolsModels().GetNewFlag(value, FLAG.HasValue ? FLAG.Value : 0, GetType(), "PUBLICADO");
            }
        }
        /*EndFlags*/
    }

    /// <summary>
    /// Plain record with nullable fields. CODIGO is an int here, unlike the string CODIGO on
    /// ARTICULOS, so codes are not interchangeable between the two.
    /// </summary>
    public class ALMACENES
    {
        public int? ID { get; set; }
        public int? CODIGO { get; set; }
        public string? DESCRIPCION { get; set; }
        public string? DIRECCION { get; set; }
        public int? IDLOCAL { get; set; }
        public int? IDCLIENTEPROVEEDOR { get; set; }
    }

    /// <summary>
    /// FECHACADUCIDAD is a non-nullable DateTime, so an instance whose date is never assigned holds
    /// DateTime.MinValue rather than null. IDARTICULO carries no ForeignModel attribute, so nothing
    /// here links it to an article type.
    /// </summary>
    public class CADUCIDAD
    {
        public int? ID { get; set; }
        public DateTime FECHACADUCIDAD { get; set; }
        public string? NLOTE { get; set; }
        public string? OBSERVACIONES { get; set; }
        public int? IDARTICULO { get; set; }
    }

    /// <summary>
    /// Plain nullable record. Inside FamiliasResponse the name NSERIE resolves to that class's bool
    /// property, not to this type.
    /// </summary>
    public class NSERIE
    {
        public int? ID { get; set; }
        public string? NUMSERIE { get; set; }
        public int? IDARTICULO { get; set; }
        public string? OBS { get; set; }
    }

    /// <summary>
    /// VALOR and RGOEQ are non-nullable doubles that read 0 when not assigned. ArticulosResponse
    /// attaches an instance of this type through its IDIMPUESTO key.
    /// </summary>
    public class IMPUESTOS
    {
        public int? ID { get; set; }
        public string? DESCRIPCION { get; set; }
        public double VALOR { get; set; }
        public double RGOEQ { get; set; }
    }

    /// <summary>
    /// CLIENTE attaches an instance of this type as TARIFA through its IDNOMBRE_PRECIO key. CODIGO
    /// is numeric here as well.
    /// </summary>
    public class NOMBRE_PRECIOS
    {
        public int? ID { get; set; }
        public int? CODIGO { get; set; }
        public string? DESCRIPCION { get; set; }
        public int? IDPRINCIPAL { get; set; }
    }
}
