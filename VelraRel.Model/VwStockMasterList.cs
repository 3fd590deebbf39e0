/*
 * Holds one row of a stock master list: a stock item's category path, make and model, stock type,
 * holding group, prices and costs, counts, age figures and status flags. The key is
 * stock_item_count_id, so StockItemId is carried as data rather than used to identify a row.
 * [NotMapped] keeps Entity Framework Core from adding the class to its model by convention.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model;

[NotMapped]
public class VwStockMasterList 
{
    [Key]
    [Column("stock_item_count_id")]
    public long StockItemCountId { get; set; }

    [Column("stock_item_id")]
    public long StockItemId {  get; set; } 

    [Column("division")]
    public string Division { get; set; }

    [Column("category")]
    public string Category { get; set; }

    /// <summary>
    /// Named Type in code but read from the cattype column.
    /// </summary>
    [Column("cattype")]
    public string Type { get; set; }

    [Column("make")]
    public string Make { get; set; }

    [Column("model")]
    public string Model { get; set; }
    
    /// <summary>
    /// Description maps to item_description here, and LastSaleDate below maps to sales_date.
    /// </summary>
    [Column("item_description")]
    public string Description { get; set; }

    /// <summary>
    /// The enum columns name database types through TypeName, so they are read as those types
    /// rather than as plain numbers.
    /// </summary>
    [Column("item_stock_type_id", TypeName = "item_stock_type")]
    public ItemStockType ItemStockTypeId { get; set; }

    [Column("stock_code")]
    public string StockCode { get; set; }

    [Column("stock_holding_group_id", TypeName = "stock_holding_group")]
    public StockHoldingGroup StockHoldingGroupId { get; set; }

    [Column("rrp")]
    public decimal Rrp { get; set; }

    [Column("in_stock")]
    public int InStock { get; set; }

    [Column("sales_date")]
    public DateOnly? LastSaleDate { get; set; } 

    /// <summary>
    /// The day counts are nullable doubles, so both fractions and missing values come through.
    /// </summary>
    [Column("days_to_sell")]
    public double? DaysToSell { get; set; } 

    [Column("days_in_store")]
    public double? DaysInStore { get; set; } 
  
    [Column("unit_cost")]
    public decimal UnitCost { get; set; }

    [Column("unit_cost_excl")]
    public decimal UnitCostExcl { get; set; }

    [Column("vat")]
    public decimal Vat { get; set; }

    [Column("serial_number")]
    public string SerialNumber { get; set; }

    [Column("source_contract")]
    public string SourceContract { get; set; }

    [Column("gp_rands")]
    public decimal GpRands { get; set; }

    [Column("soiled")]
    public bool? Soiled { get; set; }

    [Column("purchase_date")]
    public DateOnly? PurchaseDate { get; set; }

    [Column("total_incl_value")]
    public decimal TotalInclValue { get; set; }

    [Column("total_excl_value")]
    public decimal TotalExclValue { get; set; }

    /// <summary>
    /// Nullable, so an item with no condition gives null rather than ItemCondition.Unknown.
    /// </summary>
    [Column("item_condition_id", TypeName = "item_condition")]
    public ItemCondition? ItemConditionId { get; set; }

    [Column("release_date")]
    public DateOnly? ReleaseDate { get; set; }

    [Column("on_hold")]
    public bool? OnHold { get; set; }

    [Column("returned")]
    public DateTimeOffset? Returned { get; set; }

    [Column("lay_bye_expiry")]
    public DateTimeOffset? LayByeExpiry { get; set; }

    [Column("notes")]
    public string Notes { get; set; }

}
