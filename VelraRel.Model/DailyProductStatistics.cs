/*
 * Maps one statistic value for a product on a trading day to daily_product_statistics in schema
 * main. Every key column is nullable, while each navigation getter throws
 * InvalidOperationException if its object was never loaded.
 */
using System;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[OdataEntitySet("DailyProductStatistics")]
[Table("daily_product_statistics", Schema = "main")]
public class DailyProductStatistics
{
    #region Implicit fields
    private TradingDay _tradingDay;
    private Product _product;
    private Supplier _supplier;
    #endregion

    [Key]
    [Column("daily_product_statistics_id")]
    public long DailyProductStatisticsID { get; set; }

    [Column("product_id")]
    public long? ProductID { get; set; }

    [Column("trading_day_id")]
    public long? TradingDayID { get; set; }

    [Column("product_statistic_id")]
    public long? ProductStatisticID { get; set; }

    /// <summary>
    /// Two decimal places, with up to 16 digits before the point.
    /// </summary>
    [Column("stat_value", TypeName = "decimal(18,2)")]
    public decimal? StatValue { get; set; }

    [Column("supplier_id")]
    public long? SupplierID { get; set; }

    #region Explicit Properties

    /// <summary>
    /// Throws instead of returning null when _tradingDay is unset, so a query that reads this must
    /// include TradingDay; setting null makes later reads throw too. Product and Supplier follow
    /// the same rule.
    /// </summary>
    public TradingDay TradingDay
    {
        get => _tradingDay ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: TradingDay");
        set => _tradingDay = value;
    }

    public Product Product
    {
        get => _product ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: Product");
        set => _product = value;
    }

    public Supplier Supplier
    {
        get => _supplier ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: Supplier");
        set => _supplier = value;
    }

    #endregion
}
