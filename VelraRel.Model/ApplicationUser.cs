using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.AspNetCore.Identity;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("ApplicationUsers")]
    public class ApplicationUser : IdentityUser<long>
    {
        #region Properties
        /// <summary>
        ///     Gets or sets the user salutation.
        /// </summary>
        [Column("user_salutation", TypeName = "salutation")]
        public Salutation UserSalutation { get; set; }

        /// <summary>
        ///     Gets or sets the firstname.
        /// </summary>
        [Column("first_name", TypeName = "varchar(50)"), MaxLength(50)]
        public string FirstName { get; set; }

        /// <summary>
        ///     Gets or sets the middlename.
        /// </summary>
        [Column("middle_name", TypeName = "varchar(50)"), MaxLength(50)]
        public string MiddleName { get; set; }

        /// <summary>
        ///     Gets or sets the surname.
        /// </summary>
        [Column("surname", TypeName = "varchar(50)")]
        public string Surname { get; set; }

        /// <summary>
        ///     Gets or sets the identity number.
        /// </summary>
        [Column("id_number", TypeName = "varchar(25)")]
        [MaxLength(25)]
        public string IdNumber { get; set; }

        /// <summary>
        ///     Gets or sets the muser identity type.
        /// </summary>
        [Column("user_identity_type", TypeName = "identity_type")]
        public IdentityType UserIdentityType { get; set; }

        /// <summary>
        ///     Gets or sets the date of birth.
        /// </summary>
        [Column("date_of_birth")]
        public DateOnly DateOfBirth { get; set; }


        /// <summary>
        ///     Gets or sets the name they prefer to be called
        /// </summary>
        [Column("preferred_name", TypeName = "varchar(25)")]
        [MaxLength(25)]
        public string PreferredName { get; set; }

        /// <summary>
        ///     Gets or sets the gender.
        /// </summary>
        [Column("gender", TypeName = "gender")]
        public Gender Gender { get; set; }

        /// <summary>
        ///     Gets or sets the home address1.
        /// </summary>
        [Column("home_address_1", TypeName = "varchar(150)")]
        [MaxLength(150)]
        public string HomeAddress1 { get; set; }

        /// <summary>
        ///     Gets or sets the home address2.
        /// </summary>
        [Column("home_address_2", TypeName = "varchar(150)")]
        [MaxLength(150)]
        public string HomeAddress2 { get; set; }

        /// <summary>
        ///     Gets or sets the suburb.
        /// </summary>
        [Column("suburb", TypeName = "varchar(50)")]
        [MaxLength(50)]
        public string Suburb { get; set; }

        /// <summary>
        ///     Gets or sets the postal code.
        /// </summary>
        [Column("postal_code", TypeName = "varchar(10)")]
        [MaxLength(10)]
        public string PostalCode { get; set; }

        /// <summary>
        ///     Gets or sets the city identifier.
        /// </summary>
        [ForeignKey("City")]
        [Column("city_id")]
        public long? CityId { get; set; }

        /// <summary>
        ///     Gets or sets the contact no.
        /// </summary>
        [Column("contact_no", TypeName = "varchar(25)")]
        [MaxLength(25)]
        public string ContactNo { get; set; }

        /// <summary>
        ///     Gets or sets the cell number.
        /// </summary>
        [Column("cell_number", TypeName = "varchar(25)")]
        [MaxLength(25)]
        public string CellNumber { get; set; }

        /// <summary>
        ///     Gets or sets the marital status.
        /// </summary>
        [Column("marital_status", TypeName = "marital_status")]
        public MaritalStatus MaritalStatus { get; set; }

        /// <summary>
        ///     Gets or sets the ethnicity.
        /// </summary>
        [Column("ethnicity", TypeName = "ethnicity")]
        public Ethnicity Ethnicity { get; set; }

        /// <summary>
        ///     Gets or sets the start date.
        /// </summary>
        [Column("start_date")]
        public DateOnly StartDate { get; set; }

        /// <summary>
        ///     Gets or sets the termination date.
        /// </summary>
        [Column("termination_date")]
        public DateOnly? TerminationDate { get; set; }

        /// <summary>
        ///     Gets or sets the leave entitlement.
        /// </summary>
        [Column("leave_entitlement")]
        public decimal? LeaveEntitlement { get; set; }

        /// <summary>
        ///     Gets or sets the leave carried.
        /// </summary>
        [Column("leave_carried")]
        public decimal? LeaveCarried { get; set; }

        /// <summary>
        ///     Gets or sets the gp.
        /// </summary>
        [Column("gp_percentage")]
        public decimal? GPPercentage { get; set; }

        /// <summary>
        ///     Gets or sets the name of the old login.
        /// </summary>
        [Column("oldlogin_name", TypeName = "varchar(20)")]
        [MaxLength(20)]
        public string OldLoginName { get; set; }

        /// <summary>
        ///     Gets or sets the old password.
        /// </summary>
        [Column("oldpassword", TypeName = "varchar(20)")]
        [MaxLength(20)]
        public string OldPassword { get; set; }

        /// <summary>
        ///     Gets or sets the supervisor identifier.
        /// </summary>
        [ForeignKey("Supervisor")]
        [Column("supervisor_id")]
        public long? SupervisorId { get; set; }

        /// <summary>
        ///     Gets or sets the sales code.
        /// </summary>
        [Column("sales_code", TypeName = "varchar(10)")]
        [MaxLength(10)]
        public string SalesCode { get; set; }

        /// <summary>
        ///     Gets or sets the last password reset.
        /// </summary>
        [Column("last_password_reset")]
        public DateTimeOffset? LastPasswordReset { get; set; }

        /// <summary>
        ///     Gets or sets the postal address1.
        /// </summary>
        [Column("postal_address_1", TypeName = "varchar(150)")]
        [MaxLength(150)]
        public string PostalAddress1 { get; set; }

        /// <summary>
        ///     Gets or sets the postal address2.
        /// </summary>
        [Column("postal_address_2", TypeName = "varchar(150)")]
        [MaxLength(150)]
        public string PostalAddress2 { get; set; }

        /// <summary>
        ///     Gets or sets the postal suburb.
        /// </summary>
        [Column("postal_suburb", TypeName = "varchar(50)")]
        [MaxLength(50)]
        public string PostalSuburb { get; set; }

        /// <summary>
        ///     Gets or sets the postal post code.
        /// </summary>
        [Column("postal_post_code", TypeName = "varchar(10)")]
        [MaxLength(10)]
        public string PostalPostCode { get; set; }

        /// <summary>
        ///     Gets or sets the postal city identifier.
        /// </summary>
        [ForeignKey("PostalCity")]
        [Column("postal_city_id")]
        public long? PostalCityId { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether this <see cref="ApplicationUser" /> is locked.
        /// </summary>
        [Column("locked")]
        public bool Locked { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether [certification completed].
        /// </summary>
        [Column("certification_completed")]
        public bool CertificationCompleted { get; set; }


        /// <summary>
        ///     Gets or sets the termination reason.
        /// </summary>
        [Column("termination_reason", TypeName = "termination_reason")]
        public TerminationReason TerminationReason { get; set; }

        /// <summary>
        ///     Gets or sets the type of the account.
        /// </summary>
        [Column("account_type", TypeName = "user_account_type")]
        public UserAccountType AccountType { get; set; }

        /// <summary>
        /// City Prop
        /// </summary>
        private City _city;
        /// <summary>
        /// Home city, tied to CityId by the ForeignKey attribute on that property. City and
        /// PostalCity both reference City, so each keeps its own foreign key attribute; without
        /// them convention could not tell which id column belongs to which navigation. Unlike the
        /// Buyshop entities, this getter does not throw when the city was not loaded. It returns
        /// null, which is also its value when CityId is null, so a null here does not show that the
        /// user has no city.
        /// </summary>
        public City City { get => _city; set => _city = value; }

        /// <summary>
        ///     Gets or sets the postal city.
        /// </summary>
        /// <value>The postal city.</value>
        private City _postalCity;
        /// <summary>
        /// Postal city, tied to PostalCityId and independent of City. Either one may be null on its
        /// own, so code should not assume the postal address carries a city just because the home
        /// address does, or the other way round. Like City, it reads null both when unset and when
        /// not loaded.
        /// </summary>
        public City PostalCity { get => _postalCity; set => _postalCity = value; }


        /// <summary>
        /// Gets or sets the supervisor.
        /// </summary>
        /// <value>The supervisor.</value>
        private ApplicationUser _superVisor;
        /// <summary>
        /// Self-reference to another user through SupervisorId. SupervisedUsers on this same type
        /// is its inverse, named by InverseProperty("Supervisor"), so setting a supervisor here and
        /// adding the user to that supervisor's SupervisedUsers describe the same link.
        /// SupervisorId is nullable, so users at the top of the chain have no supervisor. The
        /// getter returns null both in that case and when the supervisor was not loaded, so code
        /// walking up the chain should stop on a null SupervisorId rather than on a null
        /// Supervisor.
        /// </summary>
        public ApplicationUser Supervisor { get => _superVisor; set => _superVisor = value; }

        /// <summary>
        ///     Gets or sets the customer notes.
        /// </summary>
        public virtual ICollection<CustomerNote> CustomerNotes { get; set; } = new HashSet<CustomerNote>();

        /// <summary>
        ///     Gets or sets the supervised users.
        /// </summary>
        [InverseProperty("Supervisor")]
        public virtual ICollection<ApplicationUser> SupervisedUsers { get; set; } = new HashSet<ApplicationUser>();

        /// <summary>
        ///     Gets or sets the buyshop testings.
        /// </summary>
        public virtual ICollection<BuyshopTesting> BuyshopTestings { get; set; } = new HashSet<BuyshopTesting>();

        /// <summary>
        ///     Gets or sets the buyshop transactions.
        /// </summary>
        [InverseProperty("ApplicationUser")]
        public virtual ICollection<BuyshopTransaction> BuyshopTransactions { get; set; } = new HashSet<BuyshopTransaction>();

        /// <summary>
        ///     Gets or sets the buyshop transaction holds.
        /// </summary>
        [InverseProperty("ApplicationUserHold")]
        public virtual ICollection<BuyshopTransaction> BuyshopTransactionHolds { get; set; } =
            new HashSet<BuyshopTransaction>();

        /// <summary>
        ///     Gets or sets the cash disbursements.
        /// </summary>
        [InverseProperty("ApplicationUser")]
        public virtual ICollection<CashDisbursement> CashDisbursements { get; set; } = new HashSet<CashDisbursement>();

        /// <summary>
        ///     Gets or sets the cash disbursement auths.
        /// </summary>
        [InverseProperty("AuthorizerUser")]
        public virtual ICollection<CashDisbursement> CashDisbursementAuths { get; set; } = new HashSet<CashDisbursement>();

        /// <summary>
        ///     Gets or sets the cashier sessions.
        /// </summary>
        public virtual ICollection<CashierSession> CashierSessions { get; set; } = new HashSet<CashierSession>();

        /// <summary>
        ///     Gets or sets the cash transfer authorizations.
        /// </summary>
        [InverseProperty("ApplicationUserAuthorizer")]
        public virtual ICollection<CashTransfer> CashTransferAuthorizations { get; set; } = new HashSet<CashTransfer>();

        /// <summary>
        ///     Gets or sets the cash transfer receiving users.
        /// </summary>
        [InverseProperty("ApplicationUserReceiver")]
        public virtual ICollection<CashTransfer> CashTransferReceivingUsers { get; set; } = new HashSet<CashTransfer>();

        /// <summary>
        ///     Gets or sets the cash transfer sending users.
        /// </summary>
        [InverseProperty("ApplicationUserSender")]
        public virtual ICollection<CashTransfer> CashTransferSendingUsers { get; set; } = new HashSet<CashTransfer>();

        /// <summary>
        ///     Gets or sets the day end logs.
        /// </summary>
        public virtual ICollection<DayEndLog> DayEndLogs { get; set; } = new HashSet<DayEndLog>();

        /// <summary>
        ///     Gets or sets the goods returns.
        /// </summary>
        public virtual ICollection<GoodsReturn> GoodsReturns { get; set; } = new HashSet<GoodsReturn>();

        /// <summary>
        ///     Gets or sets the instant exchange logs.
        /// </summary>
        public ICollection<InstantExchangeLog> InstantExchangeLogs { get; set; } = new HashSet<InstantExchangeLog>();

        /// <summary>
        ///     Gets or sets the lay bye approvals.
        /// </summary>
        [InverseProperty("ApprovedBy")]
        public virtual ICollection<LayBye> LayByeApprovals { get; set; } = new HashSet<LayBye>();

        /// <summary>
        ///     Gets or sets the lay bye cancellations.
        /// </summary>
        [InverseProperty("CancellationApprover")]
        public virtual ICollection<LayBye> LayByeCancellations { get; set; } = new HashSet<LayBye>();

        /// <summary>
        ///     Gets or sets the lay by refund user.
        /// </summary>
        [InverseProperty("RefundedUser")]
        public virtual ICollection<LayBye> LayByRefundUser { get; set; } = new HashSet<LayBye>();

        /// <summary>
        ///     Gets or sets the local printer configs.
        /// </summary>
        public virtual ICollection<LocalPrinterConfig> LocalPrinterConfigs { get; set; } =
            new HashSet<LocalPrinterConfig>();

        /// <summary>
        ///     Gets or sets the pricings.
        /// </summary>
        public virtual ICollection<Pricing> Pricings { get; set; } = new HashSet<Pricing>();

        /// <summary>
        ///     Gets or sets the products.
        /// </summary>
        public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

        /// <summary>
        ///     Gets or sets the quarintine rel line release buys.
        /// </summary>
        [InverseProperty("ApplicationUserReleaseBy")]
        public virtual ICollection<QuarintineRelLine> QuarintineRelLineReleaseBuys { get; set; } =
            new HashSet<QuarintineRelLine>();

        /// <summary>
        ///     Gets or sets the quarintine rel line accepted buys.
        /// </summary>
        [InverseProperty("ApplicationUserAcceptedBy")]
        public virtual ICollection<QuarintineRelLine> QuarintineRelLineAcceptedBuys { get; set; } =
            new HashSet<QuarintineRelLine>();

        /// <summary>
        ///     Gets or sets the quarintine rel line allow release buys.
        /// </summary>
        [InverseProperty("ApplicationUserAllowReleaseBy")]
        public virtual ICollection<QuarintineRelLine> QuarintineRelLineAllowReleaseBuys { get; set; } =
            new HashSet<QuarintineRelLine>();

        /// <summary>
        ///     Gets or sets the single extension logs.
        /// </summary>
        public virtual ICollection<SingleExtensionLog> SingleExtensionLogs { get; set; } =
            new HashSet<SingleExtensionLog>();

        /// <summary>
        ///     Gets or sets the sales transactions.
        /// </summary>
        [InverseProperty("ApplicationUser")]
        public virtual ICollection<SalesTransaction> SalesTransactionsSalesPersons { get; set; } =
            new HashSet<SalesTransaction>();

        /// <summary>
        ///     Gets or sets the sales transaction discount authorizers.
        /// </summary>
        [InverseProperty("DiscountAuthorizer")]
        public virtual ICollection<SalesTransaction> SalesTransactionDiscountAuthorizers { get; set; } =
            new HashSet<SalesTransaction>();

        /// <summary>
        ///     Gets or sets the sales transaction line discounters.
        /// </summary>
        [InverseProperty("ApplicationUserDiscountAuth")]
        public virtual ICollection<SalesTransactionLine> SalesTransactionLineDiscounters { get; set; } =
            new HashSet<SalesTransactionLine>();

        /// <summary>
        ///     Gets or sets the sales transaction line sales persons.
        /// </summary>
        [InverseProperty("ApplicationUserSalesPerson")]
        public virtual ICollection<SalesTransactionLine> SalesTransactionLineSalesPersons { get; set; } =
            new HashSet<SalesTransactionLine>();

        /// <summary>
        ///     Gets or sets the seller alert authorizations.
        /// </summary>
        [InverseProperty("AuthorizedByUser")]
        public virtual ICollection<SellerAlert> SellerAlertAuthorizations { get; set; } = new HashSet<SellerAlert>();

        /// <summary>
        ///     Gets or sets the seller alert cancellations.
        /// </summary>
        [InverseProperty("ApplicationUserCancelled")]
        public virtual ICollection<SellerAlert> SellerAlertCancellations { get; set; } = new HashSet<SellerAlert>();

        /// <summary>
        ///     Gets or sets the seller alert creations.
        /// </summary>
        [InverseProperty("ApplicationUserCreated")]
        public virtual ICollection<SellerAlert> SellerAlertCreations { get; set; } = new HashSet<SellerAlert>();

        /// <summary>
        ///     Gets or sets the session cash ups.
        /// </summary>
        [InverseProperty("ApplicationUser")]
        public virtual ICollection<SessionCashUp> SessionCashUps { get; set; } = new HashSet<SessionCashUp>();

        /// <summary>
        ///     Gets or sets the session cash up cancellations.
        /// </summary>
        [InverseProperty("CancelledByUser")]
        public virtual ICollection<SessionCashUp> SessionCashUpCancellations { get; set; } =
            new HashSet<SessionCashUp>();

        /// <summary>
        ///     Gets or sets the SSB extension approval.
        /// </summary>
        /// <value>
        ///     The SSB extension approval.
        /// </value>
        [InverseProperty("ApplicationUserApprover")]
        public virtual ICollection<SSB> SSBExtensionApprovals { get; set; } = new HashSet<SSB>();

        /// <summary>
        ///     Gets or sets the SSB extension initiation.
        /// </summary>
        /// <value>
        ///     The SSB extension initiation.
        /// </value>
        [InverseProperty("ApplicationUserInitiator")]
        public virtual ICollection<SSB> SSBExtensionInitiations { get; set; } = new HashSet<SSB>();

        /// <summary>
        ///     Gets or sets the SSB extension authorizer.
        /// </summary>
        /// <value>
        ///     The SSB extension authorizer.
        /// </value>
        [InverseProperty("ApplicationUserHold")]
        public virtual ICollection<SSB> SSBExtensionAuthorizers { get; set; } = new HashSet<SSB>();

        /// <summary>
        ///     Gets or sets the SSB conversion logs.
        /// </summary>
        public virtual ICollection<SSBConversionLog> SSBConversionLogs { get; set; } = new HashSet<SSBConversionLog>();

        /// <summary>
        ///     Gets or sets the SSB reversal logs.
        /// </summary>
        public virtual ICollection<SSBReversalLog> SSBReversalLogs { get; set; } = new HashSet<SSBReversalLog>();

        /// <summary>
        ///     Gets or sets the stock cost logs.
        /// </summary>
        public virtual ICollection<StockCostLog> StockCostLogs { get; set; } = new HashSet<StockCostLog>();

        /// <summary>
        ///     Gets or sets the stock items.
        /// </summary>
        public virtual ICollection<StockItem> StockItems { get; set; } = new HashSet<StockItem>();

        /// <summary>
        ///     Gets or sets the stock movements.
        /// </summary>
        public virtual ICollection<StockMovement> StockMovements { get; set; } = new HashSet<StockMovement>();

        /// <summary>
        ///     Gets or sets the system user functions.
        /// </summary>
        public virtual ICollection<SystemUserFunction> SystemUserFunctions { get; set; } =
            new HashSet<SystemUserFunction>();

        /// <summary>
        ///     Gets or sets the system user groups.
        /// </summary>
        public virtual ICollection<SystemUserProfile> SystemUserGroups { get; set; } = new HashSet<SystemUserProfile>();

        /// <summary>
        ///     Gets or sets the user sessions.
        /// </summary>
        public virtual ICollection<UserSession> UserSessions { get; set; } = new HashSet<UserSession>();

        /// <summary>
        ///     Gets or sets the trading days.
        /// </summary>
        public virtual ICollection<TradingDay> TradingDays { get; set; } = new HashSet<TradingDay>();

        /// <summary>
        ///     Gets or sets the stock receipts.
        /// </summary>
        [InverseProperty("ApplicationUser")]
        public virtual ICollection<StockReceipt> StockReceipts { get; set; } = new HashSet<StockReceipt>();

        /// <summary>
        ///     Gets or sets the stock receipt authorisers.
        /// </summary>
        [InverseProperty("Authoriser")]
        public virtual ICollection<StockReceipt> StockReceiptAuthorisers { get; set; } = new HashSet<StockReceipt>();

        /// <summary>
        ///     Gets or sets the stock receipt cancellorss.
        /// </summary>
        [InverseProperty("CancellationUser")]
        public virtual ICollection<StockReceipt> StockReceiptCancellorss { get; set; } = new HashSet<StockReceipt>();

        /// <summary>
        ///     Gets or sets the customer repair note status trackers.
        /// </summary>
        /// <value>
        ///     The customer repair note status trackers.
        /// </value>
        public virtual ICollection<CustomerRepairNoteStatusTracker> CustomerRepairNoteStatusTrackers { get; set; } =
            new HashSet<CustomerRepairNoteStatusTracker>();

        /// <summary>
        ///     Gets or sets the customer repair notes.
        /// </summary>
        /// <value>
        ///     The customer repair notes.
        /// </value>
        public virtual ICollection<CustomerRepairNote> CustomerRepairNotes { get; set; } =
            new HashSet<CustomerRepairNote>();

        /// <summary>
        ///     Gets or sets the user item notes.
        /// </summary>
        /// <value>
        ///     The user item notes.
        /// </value>
        public virtual ICollection<UserItemNote> UserItemNotes { get; set; } = new HashSet<UserItemNote>();

        /// <summary>
        ///     Gets or sets the stock write off logs.
        /// </summary>
        /// <value>
        ///     The stock write off logs.
        /// </value>
        public virtual ICollection<StockWriteOffLog> StockWriteOffLogs { get; set; } = new HashSet<StockWriteOffLog>();
        #endregion
    }
}
