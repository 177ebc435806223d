/*
 * An article listing with its price lists, and a price-change request whose ARTICLEID and IDNOMBRE
 * share names with fields of ArticlesByFamId and Tarifa, all nested in the static SaasModels
 * class.
 */
namespace Zenvevo.Api.Models.Saas
{
    public static class SaasModels
    {
        public class ArticlesByFamId
        {
            public int ARTICLEID { get; set; }
            public string? CODIGO { get; set; }
            public string? DESCRIPCION { get; set; }
            public string? TIPO { get; set; }
            public float? IMPUESTO { get; set; }
            public List<Tarifa>? TARIFAS { get; set; }
        }

        public class Tarifa
        {
            public int IDNOMBRE { get; set; }
            public string? TARIFA { get; set; }
            /// <summary>
            /// float keeps about seven significant digits, so prices may round when stored or
            /// compared.
            /// </summary>
            public float PVP { get; set; }
        }

        public class PriceChange
        {
            public int ARTICLEID { get; set; }
            public int IDNOMBRE { get; set; }
            public float NEWPVP { get; set; }
        }
    }
}
