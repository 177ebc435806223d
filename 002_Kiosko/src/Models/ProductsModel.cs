/*
 * Maps the catalogue JSON with Newtonsoft.Json into a tree of groups, then families, then
 * articles. Each article holds its allergen entries under meta_data. A separate root,
 * RootCombinado, reads a "combinados" list. Each Combinado there is a name plus the elements it
 * offers, which use uppercase JSON keys for price, tax, units and image. Prices and tax rates
 * arrive as strings throughout, so callers must parse them before doing arithmetic.
 */
using Newtonsoft.Json;

namespace Kiosko.Models
{
    public class Root
    {
        [JsonProperty("groups")]
        public List<Group>? Groups { get; set; }
    }

    public class Group
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("name")]
        public string? Name { get; set; }
        [JsonProperty("urlphoto")]
        public string? Image { get; set; }

        [JsonProperty("families")]
        public List<Family>? Families { get; set; }
    }

    public class Family
    {
        [JsonProperty("id")]
        public int IdFamilia { get; set; }
        [JsonProperty("name")]
        public string? Name { get; set; }
        [JsonProperty("urlphoto")]
        public String? Image { get; set; }
        [JsonProperty("articles")] 
        public List<Article>? Articles { get; set; }
    }

    public class Article
    {
        [JsonProperty("id")] 
        public int Id { get; set; }
        /// <summary>
        /// Has no JsonProperty, so Newtonsoft binds it by property name with case-insensitive
        /// matching. If no matching key exists, it keeps its default of 0.
        /// </summary>
        public int Quantity { get; set; }
        [JsonProperty("name")] 
        public string? Name { get; set; }
        [JsonProperty("featured")] 
        public bool Featured { get; set; }
        [JsonProperty("description")] 
        public string? Description { get; set; }
        /// <summary>
        /// Price and tax are kept as strings, exactly as the JSON supplies them.
        /// </summary>
        [JsonProperty("sale_price")] 
        public string? Sale_price { get; set; }
        [JsonProperty("tax")] 
        public string? Tax { get; set; }
        [JsonProperty("urlphoto")] 
        public string? Imagen { get; set; }
        [JsonProperty("calories")] 
        public double Calories { get; set; }
        /// <summary>
        /// Vegan and Vegetarian are integers in the JSON, not booleans.
        /// </summary>
        [JsonProperty("vegan")] 
        public int Vegan { get; set; }
        [JsonProperty("vegetarian")] 
        public int Vegetarian { get; set; }
        [JsonProperty("topselling")] 
        public int Topselling { get; set; }
        [JsonProperty("combineds")] 
        public string? Combineds { get; set; }
        /// <summary>
        /// The JSON key meta_data fills this list, where each entry pairs a key with a list of
        /// string values.
        /// </summary>
        [JsonProperty("meta_data")]
        public List<AllergensList>? Allergens_list { get; set; }
    }

    public class AllergensList
    {
        [JsonProperty("key")]
        public string? Key { get; set; }
        [JsonProperty("value")]
        public List<string>? Value { get; set; }
    }

    public class RootCombinado
    {
        [JsonProperty("combinados")]
        public List<Combinado>? Combinados { get; set; }
    }

    public class Combinado
    {
        [JsonProperty("nombre")]
        public string? Nombre { get; set; }
        [JsonProperty("items")]
        public List<ElementosCombinado>? Items { get; set; }
    }
    public class ElementosCombinado
    {
        [JsonProperty("idarticulo")]
        public int Idarticulo { get; set; }
        [JsonProperty("articulo")]
        public string? Articulo { get; set; }
        [JsonProperty("PVP")]
        public string? PVP { get; set; }
        /// <summary>
        /// The JSON key IGIC is exposed under the name Tax.
        /// </summary>
        [JsonProperty("IGIC")]
        public string? Tax { get; set; }
        /// <summary>
        /// Saltar and Unids are read from the SALTAR and UNIDS keys. Unids is a double, so it can
        /// hold fractional units.
        /// </summary>
        [JsonProperty("SALTAR")]
        public int Saltar { get; set; }
        [JsonProperty("UNIDS")]
        public double Unids { get; set; }
        [JsonProperty("IMAGEN")]
        public string? Imagen { get; set; }
    }
}
