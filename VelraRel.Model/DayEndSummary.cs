/*
 * Maps one summed value for a day-end category on a trading day to day_end_summaries in schema
 * main. DayEndSummaryCategoryID and TradingDayID pair with navigation getters that throw
 * InvalidOperationException when the related object was not loaded.
 */
using System;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[OdataEntitySet("DayEndSummaries")]
[Table("day_end_summaries", Schema = "main")]
public class DayEndSummary
{
    #region Implicit fields
    private TradingDay _tradingDay;
    private DayEndSummaryCategory _dayEndSummaryCategory;
    #endregion

    [Key]
    [Column("day_end_summary_id")]
    public long DayEndSummaryID { get; set; }

    [Required]
    [Column("day_end_summary_category_id")]
    public long DayEndSummaryCategoryID { get; set; }

    /// <summary>
    /// Non-nullable with two decimal places, so Required is always met; Vat below is nullable and
    /// may be absent for a row.
    /// </summary>
    [Required]
    [Column("summary_value", TypeName = "decimal(18,2)")]
    public decimal SummaryValue { get; set; }

    [Required]
    [Column("trading_day_id")]
    public long TradingDayID { get; set; }

    [Column("summary_date")]
    public DateTimeOffset? SummaryDate { get; set; }

    [Column("vat", TypeName = "decimal(18,2)")]
    public decimal? Vat { get; set; }

    #region Explicit Properties

    /// <summary>
    /// Reads throw rather than return null, so callers must include TradingDay and
    /// DayEndSummaryCategory in their queries.
    /// </summary>
    public TradingDay TradingDay
    {
        get => _tradingDay ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: TradingDay");
        set => _tradingDay = value;
    }

    public DayEndSummaryCategory DayEndSummaryCategory
    {
        get => _dayEndSummaryCategory ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: DayEndSummaryCategory");
        set => _dayEndSummaryCategory = value;
    }

    #endregion
}
