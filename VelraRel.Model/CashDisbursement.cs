/*
 * Maps a cash payout to main.cash_disbursements: when it happened, the store, the trading day and
 * an optional cashier session. It also records the user who made it, an optional authorizer, a
 * note number, and free-text supplier and extra info. Per-category amounts live in the child
 * CashDisbursementDetails collection, which starts empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("CashDisbursements")]
[Table("cash_disbursements", Schema = "main")]
public class CashDisbursement
{
    [Key]
    [Column("cash_disbursement_id")]
    public long CashDisbursementID { get; set; }
    [Required]
    [Column("transaction_date")]
    public DateTimeOffset TransactionDate { get; set; }
    [Column("cashier_session_id")]
    public long? CashierSessionID { get; set; }
    private CashierSession? _cashierSession;
    public CashierSession? CashierSession
    {
        get => _cashierSession;
        set => _cashierSession = value;
    }
    /// <summary>
    /// The ForeignKey attributes on this key and on AuthorizerID tell the two ApplicationUser
    /// navigations apart; without them, which id belongs to which navigation would be ambiguous.
    /// </summary>
    [Required]
    [Column("application_user_id")]
    [ForeignKey("ApplicationUser")]
    public long ApplicationUserId { get; set; }
    private ApplicationUser? _applicationUser;
    public ApplicationUser? ApplicationUser
    {
        get => _applicationUser;
        set => _applicationUser = value;
    }
    [Column("change_returned")]
    public decimal? ChangeReturned { get; set; }
    [Column("authorizer_id")]
    [ForeignKey("AuthorizerUser")]
    public long? AuthorizerID { get; set; }
    private ApplicationUser? _authorizerUser;
    public ApplicationUser? AuthorizerUser
    {
        get => _authorizerUser;
        set => _authorizerUser = value;
    }
    [Required]
    [Column("store_id")]
    public long StoreID { get; set; }
    [Column("extra_info", TypeName = "varchar(50)")]
    [MaxLength(50)]
    public string? ExtraInfo { get; set; }
    [Required]
    [Column("disbursement_note_no", TypeName = "varchar(50)")]
    [MaxLength(50)]
    public string DisbursementNoteNo { get; set; }
    /// <summary>
    /// Unlike CashBook's nullable trading day, a disbursement always carries a TradingDayID.
    /// </summary>
    [Required]
    [Column("trading_day_id")]
    public long TradingDayID { get; set; }
    private TradingDay? _tradingDay;
    public TradingDay? TradingDay
    {
        get => _tradingDay;
        set => _tradingDay = value;
    }
    [Column("supplier", TypeName = "varchar(100)")]
    [MaxLength(100)]
    public string? Supplier { get; set; }
    /// <summary>
    /// LinkerId has no [Column] attribute and, as a non-nullable Guid, is Guid.Empty until it is
    /// assigned.
    /// </summary>
    public Guid LinkerId { get; set; }

    public virtual ICollection<CashDisbursementDetail> CashDisbursementDetails { get; set; } = new HashSet<CashDisbursementDetail>();
}
