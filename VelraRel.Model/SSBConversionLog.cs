using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

/// <summary>
/// Records in this table are created when a stock item does not match the stock item for the trading day.
/// The stock item for the trading day determines at what cost the item will be converted,
/// the original cost for the stock item is logged in this table.
/// </summary>
[OdataEntitySet(EntitySetName: "SSBConversionLogs")]
[Table("ssb_conversion_logs", Schema = "main")]
public partial class SSBConversionLog
{
    [Key]
    [Column("ssb_conversion_log_id")]
    public long SSBConversionLogID { get; set; }

    [Required()]
    [Column("log_date_time")]
    public DateTimeOffset LogDateTimeOffset { get; set; }

    /// <summary>
    /// Foreign Key to <see cref="StockItem"/>
    /// </summary>
    [Required()]
    [Column("stock_item_id")]
    public long StockItemID { get; set; }

    /// <summary>
    /// The original cost for the stock item
    /// </summary>
    [Required()]
    [Column("original_cost", TypeName = "decimal(18,2)")]
    public decimal OriginalCost { get; set; }

    /// <summary>
    /// The exclusive cost for the silver stock item at the time the conversion log was created
    /// </summary>
    [Required()]
    [Column("exclusive_cost", TypeName = "decimal(18,2)")]
    public decimal ExclusiveCost { get; set; }

    /// <summary>
    /// The converted price for the stock item at the time the conversion log was created
    /// </summary>
    [Required()]
    [Column("vat", TypeName = "decimal(18,2)")]
    public decimal Vat { get; set; }

    /// <summary>
    /// Foreign Key to <see cref="TradingDay"/>
    /// </summary>
    [Required()]
    [Column("trading_day_id")]
    public long TradingDayID { get; set; }

    /// <summary>
    /// Optional link; when it is null, ReleaseLine below also reads null despite its non-nullable
    /// type.
    /// </summary>
    [Column("release_line_id")]
    [ForeignKey(nameof(ReleaseLine))]
    public long? ReleaseLineID { get; set; }

    [Column("reversal_user_id")]
    [ForeignKey(nameof(ReverseUser))]
    public long? ReversalUserID { get; set; }

    /// <summary>
    /// MaxLength and the varchar(150) column type must stay equal.
    /// </summary>
    [MaxLength(150)]
    [Column("reason", TypeName = "varchar(150)")]
    public string? Reason { get; set; }

    /// <summary>
    /// Nullable, so a row may hold null as well as true or false.
    /// </summary>
    [Column("is_reversal")]
    public bool? IsReversal { get; set; }

    /// <summary>
    /// Backing fields let the non-nullable navigation properties below start out null until the
    /// related row is loaded or assigned.
    /// </summary>
    private StockItem? _stockItem;
    private TradingDay? _tradingDay;
    private QuarintineRelLine? _releaseLine;
    private ApplicationUser? _reverseUser;

    public StockItem StockItem
    {
        // Returns null, not an exception, when StockItem was not loaded; the null-forgiving
        // operator only silences the compiler.
        get => _stockItem!;
        set => _stockItem = value;
    }

    public TradingDay TradingDay
    {
        get => _tradingDay!;
        set => _tradingDay = value;
    }

    public QuarintineRelLine ReleaseLine
    {
        get => _releaseLine!;
        set => _releaseLine = value;
    }

    public ApplicationUser ReverseUser
    {
        get => _reverseUser!;
        set => _reverseUser = value;
    }
}
