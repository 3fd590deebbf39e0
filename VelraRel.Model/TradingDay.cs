/*
 * Maps one trading day in main.trading_days: the store and date it covers, the user linked to it,
 * its lock flag, and timestamps and outcome fields for start-of-day and day-end processing. The
 * collections at the end are inverse navigations for records that belong to a trading day, such as
 * cashier sessions, cash movements, day-end logs and user item notes. Each collection starts as an
 * empty HashSet, so items can be added to a new instance without a null check.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{

    [OdataEntitySet("TradingDays")]
    [Table("trading_days", Schema = "main")]
    public class TradingDay
    {

        /// <summary>
        /// Backing field for ApplicationUser; the property's getter and setter pass straight
        /// through to it, so it holds whatever user was last assigned or loaded.
        /// </summary>
        private ApplicationUser _applicationUser;

        [Key]
        [Column("trading_day_id")]
        public long TradingDayID { get; set; }

        [Column("application_user_id")]
        public long? ApplicationUserId { get; set; }

        [Column("completed_date")]
        public DateTimeOffset? CompletedDate { get; set; }

        [Column("store_id")]
        public long? StoreID { get; set; }

        /// <summary>
        /// DateOnly maps the trading date without a time part; StoreID and TradingDate are both
        /// nullable, so the class itself requires neither.
        /// </summary>
        [Column("trading_date")]
        public DateOnly? TradingDate { get; set; }

        [Column("trading_locked")]
        public bool? TradingLocked { get; set; }

        [Column("day_end_started")]
        public DateTimeOffset? DayEndStarted { get; set; }

        [Column("day_end_completed")]
        public DateTimeOffset? DayEndCompleted { get; set; }

        [Column("day_end_success")]
        public bool? DayEndSuccess { get; set; }

        /// <summary>
        /// Mapped as unbounded text with no MaxLength, unlike the varchar columns elsewhere in the
        /// model.
        /// </summary>
        [Column("last_error", TypeName = "text")]
        public string? LastError { get; set; }

        [Column("day_end_upload_complete")]
        public DateTimeOffset? DayEndUploadComplete { get; set; }

        [Column("day_end_user_session_id")]
        public long? DayEndUserSessionID { get; set; }

        [Column("initial_day_end_start")]
        public DateTimeOffset? InitialDayendStart { get; set; }

        /// <summary>
        /// The column name is given as written, including its capital S, while its neighbours are
        /// all lower case.
        /// </summary>
        [Column("start_of_day_Started")]
        public DateTimeOffset? StartOfDayStarted { get; set; }

        [Column("start_of_day_completed")]
        public DateTimeOffset? StartOfDayCompleted { get; set; }

        public ApplicationUser ApplicationUser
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
        public virtual ICollection<CashBook> CashBooks { get; set; } = new HashSet<CashBook>();
        public virtual ICollection<CashDisbursement> CashDisbursements { get; set; } = new HashSet<CashDisbursement>();
        public virtual ICollection<CashierSession> CashierSessions { get; set; } = new HashSet<CashierSession>();
        public virtual ICollection<CashTransfer> CashTransfers { get; set; } = new HashSet<CashTransfer>();
        public virtual ICollection<DailyProductStatistics> DailyProductStatistics { get; set; } = new HashSet<DailyProductStatistics>();
        public virtual ICollection<DayEndLog> DayEndLogs { get; set; } = new HashSet<DayEndLog>();
        public virtual ICollection<DayEndSummaryCategory> DayEndSummaryCategories { get; set; } = new HashSet<DayEndSummaryCategory>();
        public virtual ICollection<SalesProductSummary> SalesProductSummaries { get; set; } = new HashSet<SalesProductSummary>();
        public virtual ICollection<SSBConversionLog> SSBConversionLogs { get; set; } = new HashSet<SSBConversionLog>();
        public virtual ICollection<LoanPayment> LoanPayments { get; set; } = new HashSet<LoanPayment>();
        public virtual ICollection<CustomerRepairNote> CustomerRepairNotes { get; set; } = new HashSet<CustomerRepairNote>();
        public virtual ICollection<CustomerRepairNoteStatusTracker> CustomerRepairNoteStatusTrackers { get; set; } = new HashSet<CustomerRepairNoteStatusTracker>();
        public virtual ICollection<UserItemNote> UserItemNotes { get; set; } = new HashSet<UserItemNote>();
        public virtual ICollection<StockWriteOffLog> StockWriteOffLogs { get; set; } = new HashSet<StockWriteOffLog>();

    }
}
