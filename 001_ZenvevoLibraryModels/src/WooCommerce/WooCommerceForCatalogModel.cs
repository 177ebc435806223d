/*
 * Nested read models for a catalog: the root holds groups, each group holds families and each
 * family holds articles, and every level is a nullable list with no logic of its own.
 */
namespace Zenvevo.Library.Models.WooCommerce;

public class AllBusinessInfo
{
    public List<ReducedGroups>? groups{ get; set; }
}

public class ReducedGroups
{
    public int id { get; set; }
    public string name { get; set; }
    public string urlphoto { get; set; }
    public List<ReducedFamilies>? families { get; set; }
}

public class ReducedFamilies
{
    public int id { get; set; }
    public string name { get; set; }
    public string urlphoto { get; set; }
    public List<ReducedArticle>? articles { get; set; }
}

public class ReducedArticle
{
    public int Id { get; set; }
    public string name { get; set; }
    public bool featured { get; set; }
    public string description { get; set; }
    public string sale_price { get; set; }
    public int idimagen { get; set; }
    public string urlphoto { get; set; }
    public double calories { get; set; }
    public int vegan { get; set; }
    public int vegetarian { get; set; }
    public string? combineds { get; set; }
    public double tax { get; set; }
    public int topselling { get; set; }
    public DateTime newdate { get; set; }
    /// <summary>
    /// meta_data takes elements of type object, so any shape can be carried; sale_price is held as
    /// text, while tax and calories are doubles.
    /// </summary>
    public List<object>? meta_data { get; set; }
}
