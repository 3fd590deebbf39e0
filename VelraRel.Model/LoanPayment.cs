/*
 * Maps a loan payment in main.loan_payments. It links a customer, a cashier session, a trading
 * day, a store and a buyshop transaction, with an optional single extension log, and records the
 * payment reason, the amount and who redeemed the item with which identity. Each reference is a
 * public field wrapped by a property, so setting either one shows the same object through both,
 * and none of them throws when it is not loaded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("LoanPayments")]
    [Table("loan_payments", Schema = "main")]
    public class LoanPayment
    {
        /// <summary>
        /// This key is an int, not a long as in most tables here; LoanPaymentDetail.LoanPaymentId
        /// is an int to match it.
        /// </summary>
        [Key]
        [Column("loan_payment_id")]
        public int LoanPaymentId { get; set; }

        [MaxLength(20)]
        [Column("transaction_number", TypeName ="varchar(20)")]
        public string? TransactionNumber { get; set; }

        [Column("loan_payment_date")]
        public DateTimeOffset LoanPaymentDate { get; set; }

        [Column("customer_id")]
        public long CustomerId { get; set; }

        [Column("cashier_session_id")]
        public long CashierSessionId { get; set; }

        [Column("payment_reason_id", TypeName = "payment_reason")]
        public PaymentReason PaymentReasonId { get; set; }

        /// <summary>
        /// Nullable, so only payments tied to an extension carry one; otherwise SingleExtensionLog
        /// stays null.
        /// </summary>
        [Column("single_extension_log_id")]
        public Nullable<long> SingleExtensionLogId { get; set; }

        [Column("buyshop_transaction_id")]
        public Int64 BuyshopTransactionId { get; set; }

        [Column("trading_day_id")]
        public long TradingDayId { get; set; }

        [MaxLength(150)]
        [Column("redeemed_by", TypeName ="varchar(50)")]
        public string RedeemedBy { get; set; }

        [MaxLength(50)]
        [Column("redeemed_id_number",TypeName ="varchar(50)")]
        public string RedeemedIdNumber { get; set; }

        /// <summary>
        /// Stored in the identity_type column type, the same type LayBye uses for the identity of
        /// the person who collects.
        /// </summary>
        [Column("redeem_identity_type_id", TypeName ="identity_type")]
        public IdentityType RedeemIdentityTypeID { get; set; }

        [Column("amount", TypeName ="decimal(18,2)")]
        public decimal Amount { get; set; }

        [Column("store_id")]
        public long StoreId { get; set; }

        public Customer _customer;
        public Customer Customer
        {
            get => _customer;
            set => _customer = value;
        }

        public CashierSession _cashierSession;
        public CashierSession CashierSession
        {
            get => _cashierSession;
            set => _cashierSession = value;
        }

        public SingleExtensionLog _singleExtensionLog;
        public SingleExtensionLog SingleExtensionLog
        {
            get => _singleExtensionLog;
            set => _singleExtensionLog = value;
        }
        
        public BuyshopTransaction _buyshopTransacion;
        public BuyshopTransaction BuyshopTransaction
        {
            get => _buyshopTransacion;
            set => _buyshopTransacion = value;
        }

        public TradingDay _tradingDay;
        public TradingDay TradingDay
        {
            get => _tradingDay;
            set => _tradingDay = value;
        }

    }
}
