/*
 * Maps a cashier session onto main.cashier_sessions: its state, optional user, till point and user
 * session, its trading day and store, start and end times and cash float, plus collections of the
 * records that reference it. Scalar ids carry the foreign keys. The single navigations sit in
 * private fields and are populated only when EF loads them or code assigns them. Where two
 * relationships from the same entity type point here, InverseProperty pairs each collection with
 * the right navigation on that type.
 */
using Microsoft.AspNetCore.Identity;
using VelroLin.Odata.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    /// <summary>
    /// When a tradingday begins, there are a number of cashier sessions. When an item is sold, the cashier session is recorded. 
    /// This way we can reconcile the money earned per session. Also, each cashier has its own session when trading. 
    /// The session ends when the close session function is run.
    /// </summary>
    [OdataEntitySet("CashierSessions")]
    [Table("cashier_sessions", Schema = "main")]
    public class CashierSession
    {
        private ApplicationUser _applicationUser;
        private TradingDay _tradingDay;
        private TillPoint _tillPoint;
        private UserSession _userSession;

        /// <summary>
        /// New sessions start in the Unknown state until code sets another. The column is mapped
        /// with the store type name cashier_session_state.
        /// </summary>
        [Column("cashier_session_state_id", TypeName = "cashier_session_state")] public CashierSessionState CashierSessionStateid { get; set; } = CashierSessionState.Unknown;
        /// <summary>
        /// Each collection starts as an empty HashSet, so related rows can be added to a new
        /// session without a null check.
        /// </summary>
        public virtual ICollection<BuyshopTransaction> BuyshopTransactions { get; set; } = new HashSet<BuyshopTransaction>();
        public virtual ICollection<CashBook> CashBooks { get; set; } = new HashSet<CashBook>();
        public virtual ICollection<CashDisbursement> CashDisbursements { get; set; } = new HashSet<CashDisbursement>();

        /// <summary>
        /// CashTransfer has two CashierSession navigations, and without these InverseProperty
        /// attributes EF Core cannot tell which one each collection belongs to, so model building
        /// fails. The same applies to the GoodsReturn and SSB pairs below.
        /// </summary>
        [InverseProperty("CashierSessionFrom")]
        public virtual ICollection<CashTransfer> CashTransferFromSessions { get; set; } = new HashSet<CashTransfer>();

        [InverseProperty("CashierSessionTo")]
        public virtual ICollection<CashTransfer> CashTransferToSessions { get; set; } = new HashSet<CashTransfer>();
        public virtual ICollection<CashUpDenomination> CashUpDenominations { get; set; } = new HashSet<CashUpDenomination>();

        [InverseProperty("CashierSession")]
        public virtual ICollection<GoodsReturn> GoodsReturns { get; set; } = new HashSet<GoodsReturn>();

        [InverseProperty("RefundCashierSession")]
        public virtual ICollection<GoodsReturn> GoodsReturnsRefundSessions { get; set; } = new HashSet<GoodsReturn>();
        public virtual ICollection<SingleExtensionLog> SingleExtensionLogs { get; set; } = new HashSet<SingleExtensionLog>();
        public virtual ICollection<SalesTransaction> SalesTransactions { get; set; } = new HashSet<SalesTransaction>();
        public virtual ICollection<SessionCashUp> SessionCashUps { get; set; } = new HashSet<SessionCashUp>();

        [InverseProperty("CashierSession")]
        public virtual ICollection<SSB> SSBs { get; set; } = new HashSet<SSB>();

        [InverseProperty("CashierSessionExtension")]
        public virtual ICollection<SSB> SSBExtensions { get; set; } = new HashSet<SSB>();
        public virtual ICollection<SSBPayment> SSBPayments { get; set; } = new HashSet<SSBPayment>();
        public virtual ICollection<SSBTillTransaction> SSBTillTransactions { get; set; } = new HashSet<SSBTillTransaction>();
        public virtual ICollection<Tender> Tenders { get; set; } = new HashSet<Tender>();
        public virtual ICollection<LoanPayment> LoanPayments { get; set; } = new HashSet<LoanPayment>();
        /// <summary>
        /// The parameterless constructor lets EF Core materialize sessions, and lets callers create
        /// one and fill in properties afterwards.
        /// </summary>
        public CashierSession() { }
        [Key]
        [Column("cashier_session_id")] public long CashierSessionID { get; set; }

        /// <summary>
        /// Nullable, so a session may exist with no user assigned. TillPointID and UserSessionId
        /// are optional in the same way.
        /// </summary>
        [Column("application_user_id")] public long? ApplicationUserId { get; set; }

        /// <summary>
        /// Time when session/till/cashier is started
        /// </summary>
        [Column("session_start")] public DateTimeOffset? SessionStart { get; set; }

        /// <summary>
        /// Time when session/till/cashier is closed
        /// </summary>
        [Column("session_end")]
        public DateTimeOffset? SessionEnd { get; set; }

        [Required]
        [Column("trading_day_id")]
        public long TradingDayID { get; set; }

        [Column("cash_float_total", TypeName = "decimal(18,2)")]
        public decimal? CashFloatTotal { get; set; }

        [Column("till_point_id")]
        public long? TillPointID { get; set; }

        [Required]
        [Column("session_type_id", TypeName = "session_type")]
        public SessionType SessionTypeID { get; set; }

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        /// <summary>
        /// Has no Column attribute, so unlike its neighbours its column name comes from EF
        /// conventions. ForeignKey ties it to the UserSession navigation.
        /// </summary>
        [ForeignKey("UserSession")]
        public long? UserSessionId { get; set; }

        /// <summary>
        /// Nullable, and stays null unless a float acceptance time is set.
        /// </summary>
        [Column("float_acceptance_date")]
        public DateTimeOffset? FloatAcceptanceDate { get; set; }

        // Navigation properties
        public ApplicationUser ApplicationUser
        {
            get => _applicationUser;
            set => _applicationUser = value;
        }

        public TradingDay TradingDay
        {
            get => _tradingDay;
            set => _tradingDay = value;
        }

        public TillPoint TillPoint
        {
            get => _tillPoint;
            set => _tillPoint = value;
        }

        public UserSession UserSession
        {
            get => _userSession;
            set => _userSession = value;
        }
    }
}
