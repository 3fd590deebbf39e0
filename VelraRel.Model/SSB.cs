using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet(EntitySetName: "SSBs")]
[Table("ssbs", Schema = "main")]
public partial class SSB
{
    /// <summary>
    /// Both strings are required columns, so the constructor makes callers supply them. The
    /// parameter names also let EF Core bind them when it loads rows.
    /// </summary>
    public SSB(string contractNumber, string identityNumber)
    {
        this.ContractNumber = contractNumber;
        this.IdentityNumber = identityNumber;
    }

    public virtual ICollection<SingleExtensionLog> SingleExtensionLogs { get; set; } = new HashSet<SingleExtensionLog>();
    /// <summary>
    /// SSBItems and SSBNewContractLinks both target SSBItem. InverseProperty ties each one to a
    /// different navigation there, SSB and NewContract.
    /// </summary>
    [InverseProperty(nameof(SSBItem.SSB))]
    public virtual ICollection<SSBItem> SSBItems { get; set; } = new HashSet<SSBItem>();
    /// <summary>
    /// Determines if this SSB is a new contract for a given SSB Item
    /// </summary>
    [InverseProperty(nameof(SSBItem.NewContract))]
    public virtual ICollection<SSBItem> SSBNewContractLinks { get; set; } = new HashSet<SSBItem>();
    public virtual ICollection<SSBPayment> SSBPayments { get; set; } = new HashSet<SSBPayment>();
    public virtual ICollection<SSBReversalLog> SSBReversalLogs { get; set; } = new HashSet<SSBReversalLog>();
    public virtual ICollection<SSBTillTransactionDetail> SSBTillTransactionDetails { get; set; } = new HashSet<SSBTillTransactionDetail>();


    [Key]
    [Column("ssb_id")]
    public long SSBID { get; set; }

    /// <summary>
    /// Money and percentage columns here are decimal(18,2): two decimal places and up to 16 integer
    /// digits.
    /// </summary>
    [Required()]
    [Column("initiation_fee", TypeName = "decimal(18,2)")]
    public decimal InitiationFee { get; set; }

    [Required()]
    [Column("customer_id")]
    public long CustomerId { get; set; }

    /// <summary>
    /// Contract number for this SSB
    /// </summary>
    [Required()]
    [MaxLength(50)]
    [Column("contract_number", TypeName = "varchar(50)")]
    public string ContractNumber { get; set; } = null!;

    /// <summary>
    /// Only two decimals are kept, so 12.5 is stored but a third decimal place is not.
    /// </summary>
    [Required()]
    [Column("interest_perc", TypeName = "decimal(18,2)")]
    public decimal InterestPerc { get; set; }

    [Required()]
    [Column("initiation_fee_paid")]
    public bool InitiationFeePaid { get; set; }

    /// <summary>
    /// Used to be Cost of Goods but renamed to Secured Amount
    /// </summary>
    [Required()]
    [Column("secured_amount", TypeName = "decimal(18,2)")]
    public decimal SecuredAmount { get; set; }

    [Required()]
    [Column("creation_date")]
    public DateTimeOffset CreationDate { get; set; }

    [Required()]
    [Column("maturity_date")]
    public DateTimeOffset MaturityDate { get; set; }

    /// <summary>
    /// Up to 150 characters, while SSBItem.RedeemedBy allows only 50.
    /// </summary>
    [MaxLength(150)]
    [Column("redeemed_by", TypeName = "varchar(150)")]
    public string? RedeemedBy { get; set; }

    [Required()]
    [Column("identity_type_id", TypeName = "identity_type")]
    public IdentityType IdentityTypeID { get; set; }

    [Required()]
    [MaxLength(50)]
    [Column("identity_number", TypeName = "varchar(50)")]
    public string IdentityNumber { get; set; } = null!;

    /// <summary>
    /// Each ForeignKey ties its id to one named navigation, which keeps the three ApplicationUser
    /// links apart.
    /// </summary>
    [Column("initiated_by")]
    [ForeignKey(nameof(ApplicationUserInitiator))]
    public long? InitiatedBy { get; set; }

    [ForeignKey(nameof(ApplicationUserApprover))]
    [Column("approved_by")]
    public long? ApprovedBy { get; set; }

    [Required()]
    [Column("store_id")]
    public long StoreID { get; set; }

    /// <summary>
    /// These are nullable, so null means no value was recorded, which is distinct from 0.
    /// </summary>
    [Column("interest_amount", TypeName = "decimal(18,2)")]
    public decimal? InterestAmount { get; set; }

    [Column("repayment_amount", TypeName = "decimal(18,2)")]
    public decimal? RepaymentAmount { get; set; }

    /// <summary>
    /// Pairs with CashierSession. CashierSessionForExtension pairs with CashierSessionExtension,
    /// and both point to the same entity type.
    /// </summary>
    [Column("cashier_session_id")]
    [ForeignKey(nameof(CashierSession))]
    public long? CashierSessionID { get; set; }

    /// <summary>
    /// This is a DateOnly, unlike the DateTimeOffset dates here, so no time of day or offset is
    /// kept.
    /// </summary>
    [Column("repayment_date")]
    public DateOnly? RepaymentDate { get; set; }

    [Column("ccf_funded")]
    public bool? CCFFunded { get; set; }

    [Column("admin_fee_percentage", TypeName = "decimal(18,2)")]
    public decimal? AdminFeePercentage { get; set; }

    [Column("admin_fee_amount", TypeName = "decimal(18,2)")]
    public decimal? AdminFeeAmount { get; set; }

    /// <summary>
    /// Determines if initiation fee was paid in at application. This is to distinguish between partial
    /// payment at application and total payment. Avoid registering a services line on the gl transaction
    /// </summary>
    [Column("is_init_feepaid_in")]
    public bool? IsInitFeePaidIn { get; set; }

    /// <summary>
    /// Number of days to hold the capital and capital utilization.
    /// This is determined by the store
    /// </summary>
    [Column("hold_days")]
    public int? HoldDays { get; set; }

    [Column("hold_authorizer_id")]
    [ForeignKey(nameof(ApplicationUserHold))]
    public long? HoldAuthorizerId { get; set; }

    /// <summary>
    /// Non-nullable, so an SSB created in code has this as false until it is set.
    /// </summary>
    [Required()]
    [Column("is_pawnexpress")]
    public bool IsPawnExpress { get; set; }
    
    /// <summary>
    /// VAT is kept in its own column beside each fee. Null means none was recorded.
    /// </summary>
    [Column("initiation_fee_vat", TypeName = "decimal(18,2)")]    
    public decimal? InitiationFeeVat { get; set; }

    [Column("admin_fee_vat", TypeName = "decimal(18,2)")]    
    public decimal? AdminFeeVat { get; set; }

    /// <summary>
    /// Clear for CASP
    /// </summary>
    [Column("old_sellerid")]
    public int? OldSellerId { get; set; }

    /// <summary>
    /// Clear for CASP
    /// </summary>
    [Required()]
    [Column("old_contract")]
    public bool OldContract { get; set; }

    /// <summary>
    /// Determines if SSB was extended
    /// </summary>
    [Required()]
    [Column("is_extended")]
    public bool IsExtended { get; set; }

    /// <summary>
    /// Keep null if SSB was not extended
    /// </summary>
    [Column("extended_on")]
    public DateTimeOffset? ExtendedOn { get; set; }

    /// <summary>
    /// This is the cashier session for the cashier doing the extension,
    /// this is not the same as the cashier session for the SSB which is (CashierSessionID).
    /// </summary>
    [Column("cashiersession_for_extension")]
    [ForeignKey(nameof(CashierSessionExtension))]
    public long? CashierSessionForExtension { get; set; }

    /// <summary>
    /// Paid up to a specific date, used for SSBs that are using partial payments methods.
    /// </summary>
    [Column("admin_feepaid_to_date")]
    public DateTimeOffset? AdminFeePaidToDate { get; set; }

    /// <summary>
    /// Paid up to a specific date, used for SSBs that are using partial payments methods.
    /// This is for ssb administration for the previous paid date.
    /// </summary>
    [Column("admin_fee_paid_to_date_prev")]
    public DateTimeOffset? AdminFeePaidToDatePrev { get; set; }

    /// <summary>
    /// Record the date time when the SSB was put on last hold
    /// </summary>
    [Column("onhold_date")]
    public DateTimeOffset? OnHoldDate { get; set; }

    /// <summary>
    /// Indicate if SSB had capital reduction applied.
    /// </summary>
    [Column("capital_reduced_contract")]
    public bool? CapitalReducedContract { get; set; }
    

    /// <summary>
    /// Total Cash On Credit
    /// </summary>
    [Column("total_coc", TypeName = "decimal(18,2)")]
    public decimal TotalCoc { get; set; }

    /// <summary>
    /// Maximum Fee on Loan
    /// </summary>
    [Column("max_fee_on_loan", TypeName = "decimal(18,2)")]
    public decimal MaxFeeOnLoan { get; set; }

    /// <summary>
    /// Percentage Discount to be applied
    /// </summary>
    [Column("discount_on_fee", TypeName = "decimal(18,2)")]
    public decimal DiscountOnFee { get; set; }

    /// <summary>
    /// Discounted Service fee
    /// </summary>
    [Column("discounted_service_fee", TypeName = "decimal(18,2)")]
    public decimal DiscountedServiceFee { get; set; }
    

    /// <summary>
    /// Value Added Tax (VAT) percentage
    /// </summary>
    [Column("vat_percentage", TypeName = "decimal(18,2)")]
    public decimal VatPercentage { get; set; }


    /// <summary>
    /// Backing fields for the navigations below. They are null until EF Core loads them or code
    /// assigns them.
    /// </summary>
    private Customer? _customer;

    private ApplicationUser? _initiatedByUser;
    private ApplicationUser? _approvedByUser;
    private ApplicationUser? _holdAuthorizerUser;

    private CashierSession? _cashierSession;
    private CashierSession? _extensionCashierSession;

    /// <summary>
    /// The null-forgiving getters return null at runtime when the navigation was not loaded,
    /// despite the non-nullable type. Include the navigation in the query or check for null before
    /// use.
    /// </summary>
    public CashierSession CashierSession
    {
        get => _cashierSession!;
        set => _cashierSession = value;
    }

    /// <summary>
    /// Null whenever CashierSessionForExtension is null, as well as when it was not loaded.
    /// </summary>
    public CashierSession CashierSessionExtension
    {
        get => _extensionCashierSession!;
        set => _extensionCashierSession = value;
    }

    public ApplicationUser ApplicationUserApprover
    {
        get => _approvedByUser!;
        set => _approvedByUser = value;
    }

    public ApplicationUser ApplicationUserInitiator
    {
        get => _initiatedByUser!;
        set => _initiatedByUser = value;
    }

    public ApplicationUser ApplicationUserHold
    {
        get => _holdAuthorizerUser!;
        set => _holdAuthorizerUser = value;
    }

    /// <summary>
    /// Has the same null-when-not-loaded behaviour as the other navigations here.
    /// </summary>
    public Customer Customer
    {
        get => _customer!;
        set => _customer = value;
    }

}
