/*
 * Maps one row of main.single_extension_logs, which records a service fee and interest amount with
 * a reversal flag for a cashier session. It can optionally refer to a buyshop transaction or an
 * SSB, and can carry an authorizer and a new maturity date. Its navigation references are declared
 * nullable, so nullable analysis makes callers check them for null. The LoanPayments collection
 * starts empty.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model
{
    [OdataEntitySet("SingleExtensionLogs")]
    [Table("single_extension_logs", Schema = "main")]    
    public class SingleExtensionLog
    {
        [Key]
        [Column("single_extension_logid")]
        public long SingleExtensionLogID { get; set; }

        [Required]
        [Column("created")]
        public DateTimeOffset Created { get; set; }

        [Column("buyshop_transaction_id")]
        public long? BuyshopTransactionId { get; set; }

        [Column("ssbid")]
        public long? SSBID { get; set; }

        [Required]
        [Column("reversal")]
        public bool Reversal { get; set; }

        /// <summary>
        /// Non-nullable long without Required, so it always holds a value. The ForeignKey attribute
        /// pairs it with the CashierSession navigation, which is still declared nullable and reads
        /// null until it is loaded or set.
        /// </summary>
        [ForeignKey(nameof(CashierSession))]
        [Column("cashier_session_id")]
        public long CashierSessionID { get; set; }

        [ForeignKey(nameof(ApplicationUser))]
        [Column("authorizer_id")]
        public long? AuthorizerID { get; set; }

        /// <summary>
        /// ServiceFee and Interest are required, non-nullable decimals stored with two decimal
        /// places, and a new entry holds 0 in each until set.
        /// </summary>
        [Required]
        [Column("service_fee",TypeName = "decimal(18,2)")]
        public decimal ServiceFee { get; set; }

        [Required]
        [Column("interest", TypeName = "decimal(18,2)")]
        public decimal Interest { get; set; }

        [Column("new_maturity_date")]
        public DateTimeOffset? NewMaturityDate { get; set; }

        #region navigation properties
        private ApplicationUser? _applicationUser;
        public ApplicationUser? ApplicationUser
        {
            get
            {
                return _applicationUser;
            }
            set
            {
                _applicationUser = value;
            }
        }
        private CashierSession? _cashierSession;
        public CashierSession? CashierSession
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

        private SSB? _ssb;
        public SSB? SSB
        {
            get
            {
                return _ssb;
            }
            set
            {
                _ssb = value;
            }
        }

        private BuyshopTransaction? _buyshopTransaction;
        public BuyshopTransaction? BuyshopTransaction
        {
            get
            {
                return _buyshopTransaction;
            }
            set
            {
                _buyshopTransaction = value;
            }
        }

        public virtual ICollection<LoanPayment> LoanPayments { get; set; } = new HashSet<LoanPayment>();
        #endregion
    }
}
