/*
 * Maps a lay-bye in main.lay_byes: a stock item held for a customer at a store under a contract
 * number, with purchase amount and VAT, inception and expiry dates, status, cancellation fee and
 * approver, collection identity and refund details. Its reference properties are plain
 * field-backed properties that return null when the related row was not loaded; none of them
 * throws. Three references point at ApplicationUser, and ForeignKey attributes tie the approver,
 * the cancellation approver and the refunding user each to its own key column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using NpgsqlTypes;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("LayByes")]
    [Table("lay_byes", Schema = "main")]
    public class LayBye
    {
        /// <summary>
        /// The parameter name matches ContractNumber, so EF Core can call this constructor when it
        /// materializes rows and set the other properties afterwards; code creating a lay-bye must
        /// supply the contract number up front.
        /// </summary>
        public LayBye(string contractNumber)
        {
            ContractNumber = contractNumber;
        }

        [Key]
        [Column("lay_bye_id")]
        public long LayByeID { get; set; }

        [Required]
        [Column("stock_item_id")]
        public long StockItemID { get; set; }

        [Required]
        [Column("customer_id")]
        public long CustomerID { get; set; }

        [Required]
        [Column("purchase_amount", TypeName = "decimal(18,2)")]
        public decimal PurchaseAmount { get; set; }

        [Required]
        [Column("inception_date")]
        public DateTimeOffset InceptionDate { get; set; }

        [Required]
        [Column("expiry_date")]
        public DateTimeOffset ExpiryDate { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("contract_number", TypeName = "varchar(50)")]
        public string ContractNumber { get; set; }

        /// <summary>
        /// Not nullable and Required, so every lay-bye has an approving user, linked through the
        /// ApprovedBy property.
        /// </summary>
        [Required]
        [ForeignKey("ApprovedBy")]
        [Column("approved_by_id")]
        public long ApprovedByID { get; set; }

        /// <summary>
        /// Cancelled, DateClosed and DateRefunded stay null until that event happens, so a null
        /// value here means the lay-bye was not cancelled.
        /// </summary>
        [Column("cancelled")]
        public Nullable<DateTimeOffset> Cancelled { get; set; }

        /// <summary>
        /// decimal(4,2) allows only two digits before the point, so 12.5 is stored as 12.50 and any
        /// value of 100 or more does not fit.
        /// </summary>
        [Column("cancellation_fee_percentage", TypeName ="decimal(4,2)")]
        public Nullable<decimal> CancellationFeePercentage { get; set; }

        [Column("cancellation_fee", TypeName ="decimal(18,2)")]
        public Nullable<decimal> CancellationFee { get; set; }

        [MaxLength(250)]
        [Column("collected_by_name", TypeName = "varchar(250)")]
        public string? CollectedByName { get; set; }

        [MaxLength(50)]
        [Column("collected_by_id_number", TypeName = "varchar(50)")]
        public string? CollectedByIDNumber { get; set; }

        /// <summary>
        /// Not nullable, so a lay-bye that never had this set still writes the enum's default
        /// member to the identity_type column.
        /// </summary>
        [Column("identity_type_id", TypeName = "identity_type")]
        public IdentityType IdentityTypeID { get; set; }

        [Column("sales_transaction_id")]
        public Nullable<long> SalesTransactionID { get; set; }

        /// <summary>
        /// Nullable, so a lay-bye that was never cancelled has no cancellation approver and
        /// CancellationApprover stays null.
        /// </summary>
        [Column("cancellation_approver_id")]
        [ForeignKey("CancellationApprover")]
        public Nullable<long> CancellationApproverID { get; set; }

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        [Required]
        [Column("lay_bye_status_id", TypeName = "lay_bye_status")]
        public LayByeStatus LayByeStatusID { get; set; }

        [MaxLength(50)]
        [Column("serial_number", TypeName = "varchar(50)")]
        public string? SerialNumber { get; set; }

        [Column("date_closed")]
        public DateTimeOffset? DateClosed { get; set; }

        [Column("refunded")]
        public Nullable<decimal> Refunded { get; set; }

        [Column("date_refunded")]
        public DateTimeOffset? DateRefunded { get; set; }

        [ForeignKey("RefundedUser")]
        [Column("user_refunded_id")]
        public Nullable<long> UserRefundedID { get; set; }

        [Column("purchase_amount_vat", TypeName = "decimal(18,2)")]
        public Nullable<decimal> PurchaseAmountVat { get; set; }

        [Column("cancellation_fee_vat", TypeName = "decimal(18,2)")]
        public Nullable<decimal> CancellationFeeVat { get; set; }

        [Column("linking_id")]
        public Guid LinkingId { get; set; }

        private Customer _customer;
        public Customer Customer
        {
            get => _customer;
            set => _customer = value;
        }

        /// <summary>
        /// default! only silences nullable warnings; the field holds null until EF Core loads the
        /// stock item or code assigns it.
        /// </summary>
        private StockItem _stockItem = default!;
        public StockItem StockItem
        {
            get => _stockItem;
            set => _stockItem = value;
        }

        private ApplicationUser _approvedBy = default!;
        public ApplicationUser ApprovedBy
        {
            get => _approvedBy;
            set => _approvedBy = value;
        }
        private SalesTransaction _salesTransaction;
        public SalesTransaction SalesTransaction
        {
            get => _salesTransaction;
            set => _salesTransaction = value;
        }

        private ApplicationUser _cancellationApprover = default!;
        public ApplicationUser CancellationApprover
        {
            get => _cancellationApprover;
            set => _cancellationApprover = value;
        }

        private ApplicationUser _refundedUser = default!;
        public ApplicationUser RefundedUser
        {
            get => _refundedUser;
            set => _refundedUser = value;
        }

    }
}
