/*
 * Maps one row of the main.sales_transactions table to an object. It holds a sale's header figures
 * (totals, VAT, discount, deposit and tender amounts), the ids it refers to, and navigation
 * references and collections for the related users, customer, session, trading day, lines,
 * lay-byes and exchange logs. The only constructor requires the transaction number, so every
 * instance starts with one set. Navigation references are plain get/set wrappers over private
 * fields.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model
{
    [OdataEntitySet("SalesTransactions")]
    [Table("sales_transactions", Schema = "main")]
    public class SalesTransaction
    {
        [Key]
        [Column("sales_transaction_id")]
        public long SalesTransactionID { get; set; }

        [Required]
        [Column("created")]
        public DateTimeOffset Created { get; set; }

        [Column("completed")]
        public DateTimeOffset? Completed { get; set; }

        [Required]
        [Column("cashier_session_id")]
        public long CashierSessionID { get; set; }
        
        /// <summary>
        /// decimal(6,2) allows at most four digits before the point, so 12.5 is stored as 12.50 and
        /// the largest value is 9999.99; null is allowed.
        /// </summary>
        [Column("discount_percentage", TypeName = "decimal(6,2)")]
        public decimal? DiscountPercentage { get; set; }
        
        /// <summary>
        /// ApplicationUser is the target type of two navigations here. These ForeignKey attributes
        /// are what pair discount_authorizer_id with DiscountAuthorizer, and sales_person_id with
        /// the ApplicationUser navigation, which is backed by _salesPerson.
        /// </summary>
        [ForeignKey(nameof(DiscountAuthorizer))]
        [Column("discount_authorizer_id")]
        public long? DiscountAuthorizerID { get; set; }
        
        /// <summary>
        /// Required and MaxLength(25) match the varchar(25) column, so a 26-character number fails
        /// these checks wherever data-annotation validation runs.
        /// </summary>
        [Required]
        [MaxLength(25)]
        [Column("transaction_number", TypeName = "varchar(25)")]
        public string TransactionNumber { get; set; }

        [Column("sales_person_id")]
        [ForeignKey(nameof(ApplicationUser))]
        public long? SalesPersonID { get; set; }

        [Required]
        [Column("customer_id")]
        public long CustomerId { get; set; }

        [Column("transaction_total", TypeName = "decimal(18,2)")]
        public decimal? TransactionTotal { get; set; }
        
        [Column("vat_total", TypeName = "decimal(18,2)")]
        public decimal? VatTotal { get; set; }

        [Column("vat_percentage", TypeName = "decimal(18,2)")]
        public decimal? VatPercentage { get; set; }

        [Column("amount_tendered", TypeName = "decimal(18,2)")]
        public decimal? AmountTendered { get; set; }

        /// <summary>
        /// Stored in a column declared with the database type sales_transaction_type rather than a
        /// numeric type; as a non-nullable enum it holds the enum's 0 value until set.
        /// </summary>
        [Required]
        [Column("sales_transaction_type_id", TypeName = "sales_transaction_type")]
        public SalesTransactionType SalesTransactionTypeID { get; set; }

        [Column("sales_status_id", TypeName = "sales_status")]
        public SalesStatus? SalesStatusID { get; set; }

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        [MaxLength(250)]
        [Column("reason", TypeName = "varchar(250)")]
        public string? Reason { get; set; }

        [Column("deposit_hold_expiry")]
        public DateTimeOffset? DepositHoldExpiry { get; set; }

        [Column("deposit_paid", TypeName = "decimal(18,2)")]
        public decimal? DepositPaid { get; set; }

        /// <summary>
        /// DateOnly, unlike the DateTimeOffset columns around it, so only the calendar day is kept,
        /// with no time or offset.
        /// </summary>
        [Column("deposit_sale_completed")]
        public DateOnly? DepositSaleCompleted { get; set; }

        [MaxLength(255)]
        [Column("tv_licence_ref", TypeName = "varchar(255)")]
        public string? TVLicenceRef { get; set; }

        [Column("online_transaction_id")]
        public long? OnlineTransactionId { get; set; }

        [Column("trading_day_id")]
        public long? TradingDayId { get; set; }

        [Column("linking_id")]
        public Guid? LinkingId { get; set; }

        [Column("discount_amount", TypeName = "decimal(18,2)")]
        public decimal? DiscountAmount { get; set; }

        #region navigation properties
        /// <summary>
        /// The collections start as empty HashSets rather than null, so code can add lines,
        /// lay-byes or logs to a new transaction without creating the collection first.
        /// </summary>
        public ICollection<InstantExchangeLog> InstantExchangeLogs { get; set; } = new HashSet<InstantExchangeLog>();
        
        public virtual ICollection<LayBye> LayByes { get; set; } = new HashSet<LayBye>();

        public virtual ICollection<SalesTransactionLine> SalesTransactionLines { get; set; } = new HashSet<SalesTransactionLine>();

        private ApplicationUser _salesPerson;
        public ApplicationUser ApplicationUser
        {
            get
            {
                return _salesPerson;
            }
            set
            {
                _salesPerson = value;
            }
        }
        
        private ApplicationUser _discountAuthorizer;
        public ApplicationUser DiscountAuthorizer
        {
            get
            {
                return _discountAuthorizer;
            }
            set
            {
                _discountAuthorizer = value;
            }
        }

        private Customer _customer;
        public Customer Customer
        {
            get
            {
                return _customer;
            }
            set
            {
                _customer = value;
            }
        }

        private CashierSession _cashierSession;
        public CashierSession CashierSession
        {
            get
            {
                return _cashierSession;
            }
            set
            {
                _cashierSession = value;
            }
        }

        public TradingDay TradingDay { get; set; }
        #endregion

        /// <summary>
        /// With no parameterless constructor, EF Core materializes rows by binding this parameter
        /// to the TransactionNumber property by name.
        /// </summary>
        public SalesTransaction(string transactionNumber)
        {
            TransactionNumber = transactionNumber;
        }
    }
}
