using Zenvevo.Library.Models.Response;
namespace Zenvevo.Library.Models.WooCommerce;
/// <summary>
/// Article record sent to the shop. IdWoo is the shop-side id and Id the local one; the three
/// List&lt;object&gt; members are filled from related tables named in their ForeignModel
/// attributes.
/// </summary>
public class ArticlesDolly
{  public int IdWoo { get; set; }
   public int IdWoomarca { get; set; }
   public int Id {  get; set; }
   public string BarCode { get; set; }
   public string Name { get; set; }
   public string Descript { get; set; }
   public string GroupFam { get; set; }
   public string Family { get; set; }
   public double Price { get; set; }
   public double Discount { get; set; }
   public double Tax { get; set; }
   public byte[] PrimaryImage {  get; set; } 
   /// <summary>
   /// Rows are joined where ENLACES.IDORIGEN equals this article's id and are typed as IMAGES, so
   /// the list holds IMAGES instances behind object.
   /// </summary>
   [ForeignModel(ForeignKey = "ENLACES.IDORIGEN", ModelType = typeof(IMAGES))]
   public List<object> IMAGES { get; set; }
   [ForeignModel(ForeignKey = "DARTPROP.IDART", ModelType = typeof(ATTRIBUTES))]
   public List<object> ATTRIBUTES { get; set; }
   [ForeignModel(ForeignKey = "DREFERENCIAS_ART.IDART", ModelType = typeof(TopModels.MREFERENCIAS))]
   public List<object> MREFERENCIAS { get; set; }
   /// <summary>
   /// Stock is a double, so fractional quantities pass through unchanged.
   /// </summary>
   public double Stock { get; set; }
   //"create", "update", "delete"
   public string Operation { get; set; }
   public bool Novelty { get; set; }
   public bool Featured { get; set; }
}
public class IMAGES
{
    public int Id { get; set; }
    public string Descript { get; set; }
    public byte[] Image { get; set; }
}
public class ATTRIBUTES
{
    public string Variation { get; set; }
    public string Property { get; set; }
    public string Value_ { get; set; }
}
/// <summary>
/// Incoming shop order. Lines identify products only by barcode, so a line with a null or unknown
/// Barcode cannot be matched to an article.
/// </summary>
public class MasterDoc
{
    public string? WooCommerceOrderNumber { get; set; } // Nº de pedido
    public string? WooCommerceOrderKey { get; set; } // Clave de pedido
    public DateTime WooCommerceOrderCreationDate { get; set; } // Fecha de pedido
    public Information BillingInformation { get; set; } // Bloc "Billing information"
    public Information ShippingInformation { get; set; } // Bloc "Shipping information"
    public List<Lines> Lines { get; set; } // Líneas del detalle del pedido
}
public class Information
{
    public string? First_name { get; set; } // Nombre de pila
    public string? Last_name { get; set; } // Apellido
    public string? Company { get; set; } // Empresa
    public string? Vat_number { get; set; } // VAT number
    public string? Address_1 { get; set; } // Calle
    public string? Address_2 { get; set; } // Línea de dirección 2
    public string? Postcode { get; set; } // Código postal
    public string? City { get; set; } // Población
    public string? State { get; set; } // Condado
    public string? Email { get; set; } // Correo electrónico
    public string? Phone { get; set; } // Teléfono
}
public class Lines
{
    public string? Barcode { get; set; } // código de barra del producto (para la identificación de los productos, no hay identificador numérico de los productos)
    /// <summary>
    /// Quantity is a double, so fractional amounts are kept as sent.
    /// </summary>
    public double Quantity { get; set; } // Cantidad
}
public class ArticleStockCheck
{
    public string Uuid { get; set; } // Símbolo registrado
    public string ArticleId { get; set; } // Id del artículo
    /// <summary>
    /// Null means no warehouse was given.
    /// </summary>
    public int? IdAlmacen { get; set; } // Id del almacén, opcional
}
public class GroupsCheck
{
    public int Id { get; set; } //id grupo
    public string Name { get; set; } // nombre grupo
}
public class FamiliesCheck
{
    public int Id { get; set; } // id familia
    public int IdGroup { get; set; } //id grupo asociado
    public string Name { get; set; } // nombre familia
}
public class ForeCast
{
    public int idwoo { get; set; }
    public string sku { get; set; }
    public string name { get; set; }
    public int consumed { get; set; }
    public int stock { get; set; }
    public bool isAvailable { get; set; }
}
/// <summary>
/// Pairs a shop id with a local id so the local row in Table can record its shop counterpart.
/// </summary>
public class WooSetIds
{
    public int IdWooCommerce { get; set; } // Id de artículo de Woo
    public int IdZenvevo { get; set; } // Id de artículo de Renralor
    public string Table { get; set; } // Tabla de Renralor (DIMAGEN / DPRODUCTOS)
}
/// <summary>
/// Categories batch: Create and Update carry full entries, while Delete carries only ids.
/// </summary>
public class CategoriesDolly
{
    // tag_id = es el id de la marca
    // category_id es el id de la familia      
   public List<GroupsFamiliesDolly> Create {  get; set; }
   public List<GroupsFamiliesDolly> Update { get; set; }
   public List<int> Delete { get; set; }
}
public class GroupsFamiliesDolly
{
    public int? id { get; set; } // Id de categoria
    public string name { get; set; } // nombre categoria
    public string slug {  get; set; } // puede ser el mimsmo nombre
    /// <summary>
    /// Null or 0 marks a group category; a family category carries its group's id here.
    /// </summary>
    public int? parent { get; set; } // Id de grupo, solo se manda si es categoria de familia, si es de grupo se manda 0
}
public class PricesDolly
{
    public int IdWoo { get; set; }
    /// <summary>
    /// Pvp is a float, unlike the double prices elsewhere, so it holds fewer significant digits.
    /// </summary>
    public float Pvp { get; set; }
}
#region Postsynchronization

public class WooCommerceEntryData
{
    public string? UrlApiWoocommerce { get; set; }
    public string? CustomerKey { get; set; }
    public string? CustomerSecret { get; set; }
    public string? Uuid { get; set; }
    public int idTerminal { get; set; }
}

public class InaCatalogToken
{
    public string? Uuid { get; set; }
    public string? Ip { get; set; }
    public string? NEmp { get; set; }
    public string? Name { get; set; }
    public int InaEmpId { get; set; }
    public string? InaApiUrl { get; set; }
    public string? InaApiUser { get; set; }
    public string? InaApiPassword { get; set; }
    public int? IdTerminal { get; set; }
}

/// <summary>
/// Same shape as InaCatalogSyncTokens, but with each token already parsed into an InaCatalogToken.
/// </summary>
public class InaCatalogSyncParsedTokens
{
    public string? Domain { get; set; }
    public List<InaCatalogToken>? Tokens { get; set; }
}

public class InaCatalogSyncTokens
{
    public string? Domain { get; set; }
    public List<string>? Tokens { get; set; }
}

public class TagOrCategory
{
    public string? name { get; set; }
}
#endregion
#region Brivolin

public class SynchronizationResponse
{
    /// <summary>
    /// Counts are keyed by a name string; each entry holds how many items were created, updated and
    /// deleted.
    /// </summary>
    public Dictionary<string, GenericResponseElement> SyncResult { get; set; }
}

public class GenericResponseElement
{
    public int Created { get; set; }
    public int Updated { get; set; }
    public int Deleted { get; set; }
}

#endregion Brivolin

#region SaasBusinessBrivolin

public class DatabaseWebs
{
    public string url{ get; set; }
    public bool enabled{ get; set; }
}

public class AllBusinessForBrivolin
{
    public List<GroupsForBrivolin>? groups { get; set; }
}

public class GroupsForBrivolin
{
    public int id { get; set; }
    public string? name { get; set; }
    public string? urlphoto { get; set; }
    public List<FamiliesForBrivolin>? families { get; set; }
}

public class FamiliesForBrivolin
{
    public int id { get; set; }
    public string? name { get; set; }
    public string? urlphoto { get; set; }
    public List<ArticleForBrivolin>? articles { get; set; }
}
public class ArticleForBrivolin
{
    public int id { get; set; }
    public string? name { get; set; }
    public int idimagen { get; set; }
    public int published { get; set; }
    public string? urlphoto { get; set; }
}

#endregion SaasBusinessBrivolin
