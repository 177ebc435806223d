/*
 * Row models for database tables. Most are plain auto-properties that ToolsModels reads by
 * reflection to build column lists, value lists and SET clauses. MakeSetter and ValuesOfTable skip
 * nullable int columns while they are null, but non-nullable numbers and dates always hold a value
 * and so are always written. VINCULOSELECCION is the one class with logic: three non-editable bool
 * properties are stored as bits of its FLAG integer and are never written as columns themselves.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.TopModels
{
    /// <summary>
    /// MakeSetter skips exactly the name ID, so an update never rewrites the key, while
    /// IDARTICULO_2, IDPVP_1 and IDPVP_2 are written whenever they are not null.
    /// </summary>
    public class MOFERTAS
    {
        public int? ID                       {get; set; }
        public int? CODIGO                   {get; set; }
        public string? DESCRIPCION           {get; set; }
        /// <summary>
        /// Doubles are rendered in the current culture and any comma becomes a dot, so 12,5 turns
        /// into 12.5; MakeSetter quotes it as '12.5', ToDbValue leaves it bare.
        /// </summary>
        public double CONDICION_VALOR        {get; set; }
        public int MULTIPLO_ARTICULO_1       {get; set; }
        public int MULTIPLO_ARTICULO_2       {get; set; }
        public int? IDARTICULO_2             {get; set; }
        public int? IDPVP_1                  {get; set; }
        public int? IDPVP_2                  {get; set; }
        public double DTO_1                  {get; set; }
        public double DTO_2                  {get; set; }
        public int RAPPEL                    {get; set; }
        /// <summary>
        /// An unset DateTime holds DateTime.MinValue rather than null, so it is still written, as
        /// 01/01/0001 00:00:00 in the month-first invariant format.
        /// </summary>
        public DateTime PERIODOHORAS_DESDE   {get; set; }
        public DateTime PERIODOHORAS_HASTA   {get; set; }
        public int LUNES                     {get; set; }
        public int MARTES                    {get; set; }
        public int MIERCOLES                 {get; set; }
        public int JUEVES                    {get; set; }
        public int VIERNES                   {get; set; }
        public int SABADO                    {get; set; }
        public int DOMINGO                   {get; set; }
        public DateTime FECHA_INI            {get; set; }
        public DateTime FECHA_FIN            {get; set; }
        public int UDS_CONDICION             {get; set; }
        public int APLICAR_TODOS_CLIENTES    {get; set; }
    }

    public class DOFERTAS
    {
        public int? ID                       {get; set; }
        public int? IDMOFERTA                {get; set; }
        public int? IDARTICULO               {get; set; }
    }

    public class IMPRESO
    {
        public int? ID                       {get; set; }
        public int? IDGENERAL                {get; set; }
        public int COPIAS                    {get; set; }
    }
    public class MPROP
    {
        public int? ID                       {get; set; }
        public string? DESCRIPCION           {get; set; }
        public int POSICION                  {get; set; }
        public int CARACTERES                {get; set; }
        public int VERDESCRIP                {get; set; }
    }
    public class DPROP
    {
        public int? ID                       {get; set; }
        public int? IDMPROP                  {get; set; }
        public string? VALOR                 {get; set; }
        public string? DESCRIPCION           {get; set; }
    }
    /// <summary>
    /// ArticlesDolly names DARTPROP.IDART as the foreign key behind its ATTRIBUTES list.
    /// </summary>
    public class DARTPROP
    {
        public int? ID                       {get; set; }
        public int? IDART                    {get; set; }
        public int? IDDPROP                  {get; set; }
    }

    public class DREFERENCIAS_PROP
    {
        public int? ID                       {get; set; }
        public int? IDREF                    {get; set; }
        public int? IDMPROP                  {get; set; }
    }
    /// <summary>
    /// ArticlesDolly names DREFERENCIAS_ART.IDART as the foreign key for its MREFERENCIAS list,
    /// whose elements are typed as MREFERENCIAS.
    /// </summary>
    public class DREFERENCIAS_ART
    {
        public int? ID                       {get; set; }
        public int? IDREF                    {get; set; }
        public int? IDART                    {get; set; }
    }
    public class MREFERENCIAS
    {
        public int? ID                       {get; set; }
        public string? CODIGO                {get; set; }
        public string? DESCRIPCION           {get; set; }
        public DateTime FECHA                {get; set; }
        public string? OBS                   {get; set; }
    }
    public class ELABORADO_LIN
    {
        public int? ID                       {get; set; }
        public int? IDDETALLE                {get; set; }
        public int? IDOPERADOR               {get; set; }
        public DateTime FECHA                {get; set; }
    }
    /// <summary>
    /// ArticlesDolly names ENLACES.IDORIGEN as the foreign key for its IMAGES list.
    /// </summary>
    public class ENLACES
    {
        public int? ID                       {get; set; }
        public int? IDORIGEN                 {get; set; }
        public string? TBLORIGEN             {get; set; }
        public int? IDDESTINO                {get; set; }
        public string? TBLDESTINO            {get; set; }
        public int? IDTIPO                   {get; set; }
    }
    public class GRUPOSELECCION
    {
        public int? ID                       {get; set; }
        public string? DESCRIPCION           {get; set; }
    }

    public class ARTICULOSELECCION
    {
        public int? ID                       {get; set; }
        public int? IDGRUPOSELECCION         {get; set; }
        public int? IDARTICULO               {get; set; }
    }

    /// <summary>
    /// Each read or write of a bool option below rebuilds the bit list from FLAG through a new
    /// ToolsModels, so no flag state is kept on the instance.
    /// </summary>
    public class VINCULOSELECCION
    {
        public int? ID                       {get; set; }
        public int? IDARTICULO               {get; set; }
        public int? IDGRUPOSELECCION         {get; set; }
        public int TOTAL_UDS                 {get; set; }
        public int ORDEN                     {get; set; }
        public int? IDNOMBRE_PRECIO          {get; set; }
        /// <summary>
        /// With FLAG = 5, COMBINADO_PRECIO and SALTAR read true and COMBINADO_LINEA reads false;
        /// higher bits such as 8 are neither read nor changed by those properties.
        /// </summary>
        public int FLAG                      {get; set; }
        /// <summary>
        /// Editable(false) keeps this bool out of MakeSetter, FieldsOfTable and ValuesOfTable, and
        /// LoadFlags selects flags by it; making it editable would drop it from the flag list and
        /// shift the bits of the flags after it.
        /// </summary>
        [Editable(false)]
        public bool COMBINADO_PRECIO
        {
            // Each flag's bit follows its place among the three: 1, 2 and 4. The property's own
            // name comes in as the flag's name.
            get => new ToolsModels().GetFlagExists(FLAG, this.GetType());
            // True ORs the bit in and false masks it out: with FLAG = 5, setting this to false
            // gives 4.
            set => FLAG = new ToolsModels().GetNewFlag(value, FLAG, this.GetType());
        }
        [Editable(false)]
        public bool COMBINADO_LINEA
        {
            get => new ToolsModels().GetFlagExists(FLAG, this.GetType());
            // With FLAG = 5, setting this to true gives 7.
            set => FLAG = new ToolsModels().GetNewFlag(value, FLAG, this.GetType());
        }
        [Editable(false)]
        public bool SALTAR
        {
            get => new ToolsModels().GetFlagExists(FLAG, this.GetType());
            // With FLAG = 5, setting this to false gives 1.
            set => FLAG = new ToolsModels().GetNewFlag(value, FLAG, this.GetType());
        }
    }

    public class MREG
    {
        public int? ID                       {get; set; }
        public string? DESCRIPCION           {get; set; }
        public string? TABLA                 {get; set; }
        public string? CAMPO                 {get; set; }
        public string? AYUDA                 {get; set; }
        public string? TIPO                  {get; set; }
        public int SZ                        {get; set; }
        /// <summary>
        /// String values pass through ToDbValue quoting, where each single quote is doubled, so
        /// it's is written as 'it''s'.
        /// </summary>
        public string? DEFECTO               {get; set; }
        public string? CONJUNTO              {get; set; }
        public string? TIPO_TERMINAL         {get; set; }
        public string? CONDICION_ENABLED     {get; set; }
    }

    public class DREG
    {
        public int? ID                       {get; set; }
        public int? IDMREG                   {get; set; }
        public int? IDREF                    {get; set; }
        public int? IDTERMINAL               {get; set; }
        public string? VALOR                 {get; set; }
    }

    public class MRUTAS
    {
        public int? ID                       {get; set; }
        public int? IDOPERADOR               {get; set; }
        public string? DESCRIPCION           {get; set; }
    }

    /// <summary>
    /// DIA, ORDEN and CADA default to 0 and are written as 0 when unset, unlike IDMRUTA and
    /// IDCLIENTEPROVEEDOR, which are skipped while null.
    /// </summary>
    public class DRUTAS
    {
        public int? ID                       {get; set; }
        public int? IDMRUTA                  {get; set; }
        public int DIA                       {get; set; }
        public int? IDCLIENTEPROVEEDOR       {get; set; }
        public int ORDEN                     {get; set; }
        public DateTime FECHA                {get; set; }
        public int CADA                      {get; set; }
    }
}
