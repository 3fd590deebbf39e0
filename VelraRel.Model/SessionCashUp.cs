/*
 * Maps one row of main.session_cash_ups: a cash-up for a cashier session at a store, with its
 * user, timing, cancellation details, optional trading day and a status from the nested
 * CashUpStatus enum. Navigation references are plain wrappers over private fields, and the
 * denomination and line collections start as empty HashSets. The enum is declared inside this
 * class, so outside code refers to it as SessionCashUp.CashUpStatus.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Common.Attributes;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("SessionCashUps")]
    [Table("session_cash_ups", Schema = "main")]    
    public class SessionCashUp
    {
        [Key]
        [Column("session_cash_up_id")]
        public long SessionCashUpID { get; set; }

        [Required]
        [Column("cashier_session_id")]
        public long CashierSessionID { get; set; }

        [Required]
        [Column("iterations")]
        public int Iterations { get; set; }

        [Required]
        [Column("application_user_id")]
        public long ApplicationUserId { get; set; }

        [Column("completed")]
        public DateTimeOffset? Completed { get; set; }

        [Column("accepted")]
        public DateTimeOffset? Accepted { get; set; }

        [MaxLength(600)]
        [Column("comments", TypeName = "varchar(600)")]
        public string? Comments { get; set; }

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        [Column("created")]
        public DateTimeOffset? Created { get; set; }

        [Required]
        [Column("isintermediate")]
        public bool IsIntermediate { get; set; }

        [Required]
        [Column("cashup_count")]
        public int CashupCount { get; set; }

        /// <summary>
        /// Pairs the cancelledby column with CancelledByUser, which is one of two ApplicationUser
        /// navigations on this entity.
        /// </summary>
        [ForeignKey(nameof(CancelledByUser))]
        [Column("cancelledby")]
        public long? CancelledBy { get; set; }

        [MaxLength(500)]
        [Column("cancelledreason", TypeName = "varchar(500)")]
        public string? CancelledReason { get; set; }

        [Column("cancelledat")]
        public DateTimeOffset? CancelledAt { get; set; }

        [Column("trading_day_id")]
        public long? TradingDayId { get; set; }

        /// <summary>
        /// Non-nullable but not marked Required, so a new instance starts as Unknown (0) until a
        /// status is assigned. It is stored in the cash_up_status database type.
        /// </summary>
        [Column("cash_up_status_id", TypeName = "cash_up_status")]
        public CashUpStatus CashUpStatusId {get;set;}

        /// <summary>
        /// Has no Column attribute, so its column name comes from the mapping convention (the
        /// property name) rather than an explicit snake_case name.
        /// </summary>
        public Guid LinkerId { get; set; }

        #region navigation properties
        private TradingDay _tradeDay;
        public TradingDay TradingDay
        {
            get 
            { 
                return _tradeDay; 
            } 
            set 
            {
                _tradeDay = value;
            }
        }

        private CashierSession _cashierSession;
        public virtual CashierSession CashierSession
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

        private ApplicationUser _applicationUser;

        public virtual ApplicationUser ApplicationUser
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

        private ApplicationUser _cancelledByUser;
        public ApplicationUser CancelledByUser
        {
            get
            {
                return _cancelledByUser;
            }
            set
            {
                _cancelledByUser = value;
            }
        }

        /// <summary>
        /// Both collections start as empty HashSets, so denominations and lines can be added to a
        /// new cash-up without creating the collection first.
        /// </summary>
        public virtual ICollection<CashUpDenomination> CashUpDenominations { get; set; } = new HashSet<CashUpDenomination>();

        public virtual ICollection<CashUpLine> CashUpLines { get; set; } = new HashSet<CashUpLine>();

        /// <summary>
        /// Numbered 0 to 4, with Unknown as 0, so Unknown is the default value. Each Description
        /// holds display text; for example, InProgress is shown as "In Progress".
        /// </summary>
        [EntityEnum(false, true)]
        public enum CashUpStatus
        {
            [Description("Unknown")]
            Unknown = 0,
            [Description("In Progress")]
            InProgress = 1,
            [Description("User Complete")]
            UserComplete = 2,
            [Description("Accepted")]
            Accepted = 3,
            [Description("Cancelled")]
            Cancelled = 4
        }

        #endregion

    }
}
