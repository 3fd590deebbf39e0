/*
 * Maps one line of a buyshop transaction to the main.buyshop_trans_lines table, holding the line's
 * item details, quantity, prices and costs. Each line carries a required BuyshopTransactionID and
 * StoreID, plus optional product, category and brand keys. Each of these keys is paired with a
 * navigation property that wraps a public backing field. The four child collections start as empty
 * HashSets, so items can be added to a new line without a null check.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("BuyshopTransLines")]
[Table("buyshop_trans_lines", Schema = "main")]
public class BuyshopTransLine
{
    [Key]
    [Column("buyshop_trans_line_id")]
    public long BuyshopTransLineID { get; set; }
    [Column("product_id")]
    public long? ProductID { get; set; }
    [Column("item_description", TypeName = "varchar(300)")]
    [MaxLength(300)]
    public string? ItemDescription { get; set; }
    [Column("serial_number", TypeName = "varchar(50)")]
    [MaxLength(50)]
    public string? SerialNumber { get; set; }
    /// <summary>
    /// [Required] on a non-nullable int never fails, because the value can't be null, so a Quantity
    /// of 0 still passes; the same holds for the required decimals below.
    /// </summary>
    [Required]
    [Column("quantity")]
    public int Quantity { get; set; }
    [Required]
    [Column("unit_price")]
    public decimal UnitPrice { get; set; }
    [Required]
    [Column("buyer_rrp")]
    public decimal BuyerRRP { get; set; }
    [Required]
    [Column("line_total")]
    public decimal LineTotal { get; set; }
    /// <summary>
    /// TypeName item_condition declares the column's store type as that named database type rather
    /// than a numeric one, and the nullable property lets a line have no condition.
    /// </summary>
    [Column("item_condition_id", TypeName = "item_condition")]
    public ItemCondition? ItemConditionID { get; set; }
    [Required]
    [Column("buyshop_transaction_id")]
    public long BuyshopTransactionID { get; set; }
    public BuyshopTransaction _buyshopTransaction;
    public BuyshopTransaction BuyshopTransaction
    {
        get => _buyshopTransaction;
        set => _buyshopTransaction = value;
    }
    [Required]
    [Column("store_id")]
    public long StoreID { get; set; }
    [Column("product_category_id")]
    public long? ProductCategoryID { get; set; }
    public ProductCategory _productCategory;
    public ProductCategory ProductCategory
    {
        get => _productCategory;
        set => _productCategory = value;
    }
    /// <summary>
    /// The brand key is typed int?, unlike the long? product and category keys above.
    /// </summary>
    [Column("product_brand_id")]
    public int? ProductBrandID { get; set; }
    public ProductBrand _brand;
    public ProductBrand ProductBrand
    {
        get => _brand;
        set => _brand = value;
    }
    [Column("product_code", TypeName = "varchar(100)")]
    [MaxLength(100)]
    public string? ProductCode { get; set; }
    [Column("exclusive_cost")]
    public decimal? ExclusiveCost { get; set; }
    [Column("vat")]
    public decimal? Vat { get; set; }
    [Column("notes", TypeName = "varchar(400)")]
    [MaxLength(400)]
    public string? Notes { get; set; }
    [Column("buyer_rrp_vat")]
    public decimal? BuyerRRPVat { get; set; }
    [Column("regional_unit_cost")]
    public decimal? RegionalUnitCost { get; set; }
    [Column("regional_rrp")]
    public decimal? RegionalRRP { get; set; }
    [Column("calculated_cost")]
    public decimal? CalculatedCost { get; set; }
    [Column("calculated_cost_revealed")]
    public bool? CalculatedCostRevealed { get; set; }
    public Product? _product;
    public Product? Product
    {
        get => _product;
        set => _product = value;
    }

    /// <summary>
    /// Starting each collection as an empty HashSet means enumerating or adding to it on a freshly
    /// built line never hits null, and a HashSet ignores a second add of the same instance.
    /// </summary>
    public virtual ICollection<BuyshopAccessory> BuyshopAccessories { get; set; } = new HashSet<BuyshopAccessory>();
    public virtual ICollection<BuyshopTesting> BuyshopTestings { get; set; } = new HashSet<BuyshopTesting>();
    public virtual ICollection<BuyshopPhoneData> BuyshopPhoneDatas { get; set; } = new HashSet<BuyshopPhoneData>();
    public virtual ICollection<SSB> SSBs { get; set; } = new HashSet<SSB>();
}
