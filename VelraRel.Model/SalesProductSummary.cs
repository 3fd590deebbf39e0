/*
 * Maps a row of main.sales_product_summaries. Each row holds the units sold with their cost and
 * sales values for one trading day id, one product id and one item stock type. Every data column
 * is required. Both navigation getters throw InvalidOperationException until the related row is
 * loaded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("SalesProductSummaries")]
[Table("sales_product_summaries", Schema="main")]
public class SalesProductSummary
{
    private TradingDay _tradingDay;
    private Product _product;

    [Key()]
    [Column("sales_product_summary_id")]
    public long SalesProductSummaryID { get; set; }

    [Required()]
    [Column("trading_day_id")]
    public long TradingDayID { get; set; }

    [Required()]
    [Column("product_id")]
    public long ProductID { get; set; }

    /// <summary>
    /// decimal(18,2) allows fractional units such as 1.25, with at most two decimal places.
    /// </summary>
    [Required()]
    [Column("units_sold", TypeName="decimal(18,2)")]
    public decimal UnitsSold { get; set; }

    [Required()]
    [Column("unit_sold_cost_value", TypeName="decimal(18,2)")]
    public decimal UnitSoldCostValue { get; set; }

    [Required()]
    [Column("unit_sold_sales_value", TypeName="decimal(18,2)")]
    public decimal UnitSoldSalesValue { get; set; }

    /// <summary>
    /// This value is required and non-nullable, so the item_stock_type column always holds an
    /// ItemStockType value. A new instance holds the enum's default.
    /// </summary>
    [Required()]
    [Column("item_stock_type_id", TypeName="item_stock_type")]
    public ItemStockType ItemStockTypeID { get; set; }

    public TradingDay TradingDay { 
        get  =>  _tradingDay ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: TradingDay");
        set  =>  _tradingDay =value; 

    }

    public Product Product { 
        get  =>  _product ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: Product");
        set  =>  _product =value; 

    }
}
