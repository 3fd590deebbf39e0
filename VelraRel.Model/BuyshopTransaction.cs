/*
 * Maps a buyshop transaction header to main.buyshop_transactions: the creating user, its number,
 * type, status and stage, the customer, store and cashier session. It also holds loan-style money
 * fields such as capital, interest, fees and payout. The constructor takes the two values that
 * must be present from the start, the creating user's id and the transaction number. Lines,
 * accessories and loan payments hang off the header as child collections, each starting empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("BuyshopTransactions")]
[Table("buyshop_transactions", Schema = "main")]
public class BuyshopTransaction
{
    /// <summary>
    /// Requiring the user id and transaction number here means TransactionNumber, a non-nullable
    /// string, is set at construction instead of being left null.
    /// </summary>
    public BuyshopTransaction(long applicationUserId, string transactionNumber)
    {
        ApplicationUserId = applicationUserId;
        TransactionNumber = transactionNumber;
    }

    [Key]
    [Column("buyshop_transaction_id")]
    public long BuyshopTransactionID { get; set; }

    [Required]
    [Column("application_user_id")]
    [ForeignKey("ApplicationUser")]
    public long ApplicationUserId { get; set; }
    public ApplicationUser? _applicationUser;
    public ApplicationUser? ApplicationUser
    {
        get => _applicationUser;
        set => _applicationUser = value;
    }
    [Required]
    [Column("created")]
    public DateTimeOffset Created { get; set; }
    /// <summary>
    /// MaxLength(20) lets DataAnnotations validation reject a number longer than 20 characters,
    /// matching the varchar(20) column.
    /// </summary>
    [Required]
    [Column("transaction_number", TypeName = "varchar(20)")]
    [MaxLength(20)]
    public string TransactionNumber { get; set; }
    /// <summary>
    /// The type, status and stage enums each name a database column type through TypeName, so their
    /// columns are declared as those named types.
    /// </summary>
    [Required]
    [Column("buyshop_trans_type_id", TypeName = "buyshop_trans_type")]
    public BuyshopTransType BuyshopTransTypeID { get; set; }
    [Required]
    [Column("buyshop_trans_status_id", TypeName = "buyshop_trans_status")]
    public BuyshopTransStatus BuyshopTransStatusID { get; set; }
    [Column("customer_id")]
    public long? CustomerId { get; set; }
    public Customer? _customer;
    public Customer? Customer
    {
        get => _customer;
        set => _customer = value;
    }
    [Required]
    [Column("projected_into_stock")]
    public DateOnly ProjectedIntoStock { get; set; }
    [Required]
    [Column("is_house_buy")]
    public bool IsHouseBuy { get; set; }
    [Column("cashier_session_id")]
    public long? CashierSessionID { get; set; }
    public CashierSession? _cashierSession;
    public CashierSession? CashierSession
    {
        get => _cashierSession;
        set => _cashierSession = value;
    }
    public TradingDay? _tradingDay;
    [Required]
    [Column("store_id")]
    public long StoreID { get; set; }
    [Required]
    [Column("initiationfeepaid")]
    public bool InitiationFeePaid { get; set; }
    /// <summary>
    /// Stage has no [Required], but as a non-nullable enum it always holds a value and is the
    /// enum's zero value if never set.
    /// </summary>
    [Column("buyshop_stage_id", TypeName = "buyshop_stage")]
    public BuyshopStage BuyshopStageID { get; set; }
    [Column("comments", TypeName = "varchar(400)")]
    [MaxLength(400)]
    public string? Comments { get; set; }
    [Column("notes", TypeName = "varchar(400)")]
    [MaxLength(400)]
    public string? Notes { get; set; }
    [Column("payment_method_id", TypeName = "payment_method")]
    public PaymentMethod? PaymentMethodID { get; set; }
    [Column("linking_id")]
    public Guid? LinkingId { get; set; }
    /// <summary>
    /// The money fields from here on use decimal(18,2), which allows up to 18 digits with two after
    /// the point, so 1234.56 fits exactly.
    /// </summary>
    [Column("capital", TypeName = "decimal(18,2)")]
    public decimal? Capital { get; set; }
    [Column("interest_perc", TypeName = "decimal(18,2)")]
    public decimal? InterestPerc { get; set; }
    [Column("interest", TypeName = "decimal(18,2)")]
    public decimal? Interest { get; set; }
    [Column("secured_amount", TypeName = "decimal(18,2)")]
    public decimal? SecuredAmount { get; set; }
    [Column("initiation_fee", TypeName = "decimal(18,2)")]
    public decimal? InitiationFee { get; set; }
    [Column("initiation_fee_vat", TypeName = "decimal(18,2)")]
    public decimal? InitiationFeeVat { get; set; }
    [Column("maturity_date")]
    public DateOnly? MaturityDate { get; set; }
    [Column("service_fee_total", TypeName = "decimal(18,2)")]
    public decimal? ServiceFeeTotal { get; set; }
    [Column("service_fee_vat", TypeName = "decimal(18,2)")]
    public decimal? ServiceFeeVat { get; set; }
    [Column("hold_days")]
    public int? HoldDays { get; set; }
    /// <summary>
    /// The hold authorizer is optional; when it is set, ForeignKey("ApplicationUserHold") binds it
    /// to the ApplicationUserHold navigation rather than to ApplicationUser.
    /// </summary>
    [Column("hold_authorizer_id")]
    [ForeignKey("ApplicationUserHold")]
    public long? HoldAuthorizerId { get; set; }
    public ApplicationUser? _applicationUserHold;
    public ApplicationUser? ApplicationUserHold
    {
        get => _applicationUserHold;
        set => _applicationUserHold = value;
    }
    [Column("onhold_date")]
    public DateTimeOffset? OnHoldDate { get; set; }
    public decimal? TotalCoc { get; set; }
    [Column("max_fee_on_loan", TypeName = "decimal(18,2)")]
    public decimal? MaxFeeOnLoan { get; set; }
    [Column("discount_on_fee", TypeName = "decimal(18,2)")]
    public decimal? DiscountOnFee { get; set; }
    [Column("discounted_service_fee", TypeName = "decimal(18,2)")]
    public decimal? DiscountedServiceFee { get; set; }
    [Column("vat_percentage", TypeName = "decimal(18,2)")]
    public decimal VatPercentage { get; set; }
    [Column("redeemed_date")]
    public DateTimeOffset? RedeemedDate { get; set; }
    [Column("customer_payout", TypeName = "decimal(18,2)")]
    public decimal CustomerPayout { get; set; }

    public virtual ICollection<BuyshopAccessory> BuyshopAccessories { get; set; } = new HashSet<BuyshopAccessory>();
    public virtual ICollection<BuyshopTransLine> BuyshopTransLines { get; set; } = new HashSet<BuyshopTransLine>();
    public virtual ICollection<LoanPayment> LoanPayments { get; set; } = new HashSet<LoanPayment>();
}
