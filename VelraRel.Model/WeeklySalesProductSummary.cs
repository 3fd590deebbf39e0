/*
 * Maps the main.weekly_sales_product_summaries table: for one product and item stock type in a
 * trading week, it holds the units sold with their cost and sales values. Its OdataEntitySet
 * attribute names it WeeklySalesProductSummaries.
 */
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Common.Interfaces;
using System.ComponentModel.DataAnnotations;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("WeeklySalesProductSummaries")]
[Table("weekly_sales_product_summaries", Schema = "main")]
public class WeeklySalesProductSummary
{
    [Key]
    [Column("weekly_sales_product_summary_id")]
    public long WeeklySalesProductSummaryID { get; set; }

    [Column("trading_week_id")]
    public long? TradingWeekID { get; set; }

    [Required]
    [Column("product_id")]
    public long ProductID { get; set; }
    
    /// <summary>
    /// Held as a plain int, not as the ItemStockType enum.
    /// </summary>
    [Required]
    [Column("item_stock_type_id")]
    public int ItemStockTypeID { get; set; }
    
    [Required]
    [Column("units_sold")]
    public int UnitsSold { get; set; }

    [Required]
    [Column("units_sold_cost_value")]
    public decimal UnitsSoldCostValue { get; set; }

    [Column("units_sold_sales_value")]
    public decimal? UnitsSoldSalesValue { get; set; }

    #region One-to-One / Many-to-One / Many-to-Many Mapping
    public Product _product;
    /// <summary>
    /// Reading Product before the navigation is loaded, for example by an Include in the query,
    /// throws InvalidOperationException instead of returning null; the setter only stores into
    /// _product.
    /// </summary>
    public Product Product
    {
        get => _product
            ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: " + nameof(Product));
        set => _product = value;
    }

    public TradingWeek _tradingWeek;
    /// <summary>
    /// Uses the same guard as Product; because TradingWeekID is nullable, a summary with no week
    /// throws here even after loading.
    /// </summary>
    public TradingWeek TradingWeek
    {
        get => _tradingWeek
            ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: " + nameof(TradingWeek));
        set => _tradingWeek = value;
    }

    #endregion

}
