/*
 * Maps one returned item to goods_returns in schema main. It records who returned it, which stock
 * item and sale line it came from, how it was packed, the actions chosen and the amounts
 * disbursed. Each id column pairs with a navigation property whose getter returns the backing
 * field as is, so unloaded relations read as null. CashierSession and RefundCashierSession both
 * point at the CashierSession type. Repair notes and instant exchange logs linked to the return
 * sit in its two collections.
 */
using System;
using System.Collections.Generic;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace VelraRel.Model;

[OdataEntitySet("GoodsReturns")]
[Table("goods_returns", Schema = "main")]
public class GoodsReturn
{
    #region Implicit fields

    private Customer _customer;
    private SalesTransactionLine _salesTransactionLine;
    private StockItem _stockItem;
    private ApplicationUser _applicationUser;
    private CashierSession _cashierSession;
    private CashierSession _refundCashierSession;
    private TradingDay _tradingDay;

    #endregion
    [Key]
    [Column("goods_return_id")]
    public long GoodsReturnID { get; set; }

    [Required]
    [Column("created")]
    public DateTimeOffset Created { get; set; }

    [Required]
    [Column("customer_id")]
    public long CustomerID { get; set; }

    [Required]
    [Column("packaging_type_id", TypeName = "packaging_type")]
    public PackagingType PackagingTypeID { get; set; }

    /// <summary>
    /// Two return action fields sit side by side: ReturnActionNewId holds the ReturnAction enum as
    /// database type return_action, while ReturnActionID is a plain int; neither is set from the
    /// other here.
    /// </summary>
    [Column("return_action_new_id", TypeName = "return_action")]
    public ReturnAction ReturnActionNewId { get; set; }

    [Column("return_action_id")]
    public int ReturnActionID { get; set; }

    [Required]
    [MaxLength(400)]
    [Column("returned_accessories", TypeName = "varchar(400)")]
    public string ReturnedAccessories { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("entered_till_slip", TypeName = "varchar(50)")]
    public string EnteredTillSlip { get; set; }

    [Required]
    [Column("stock_item_id")]
    public long StockItemID { get; set; }

    [Required]
    [MaxLength(400)]
    [Column("return_reason", TypeName = "varchar(400)")]
    public string ReturnReason { get; set; }

    [Required]
    [Column("product_action_id", TypeName = "product_action")]
    public ProductAction ProductActionID { get; set; }

    /// <summary>
    /// ForeignKey ties this id to the ApplicationUser navigation, so that navigation is the
    /// authorising user.
    /// </summary>
    [Required]
    [Column("authoriser_id")]
    [ForeignKey("ApplicationUser")]
    public long AuthoriserID { get; set; }

    /// <summary>
    /// Pairs with the CashierSession navigation; RefundCashierSession below is a second link to the
    /// same type.
    /// </summary>
    [Required]
    [Column("cashier_session_id")]
    [ForeignKey("CashierSession")]
    public long CashierSessionID { get; set; }

    [Column("reimbursement_type_id", TypeName = "re_embursement_type")]
    public ReEmbursementType ReImbursementTypeID { get; set; }

    [Column("amount_disbursed", TypeName = "decimal(18,2)")]
    public decimal? AmountDisbursed { get; set; }

    [MaxLength(50)]
    [Column("note_number", TypeName = "varchar(50)")]
    public string NoteNumber { get; set; }

    [Column("store_id")]
    public long? StoreID { get; set; }

    [Column("sales_transaction_line_id")]
    public long? SalesTransactionLineID { get; set; }

    /// <summary>
    /// Both amounts are nullable with two decimal places, so either may be absent for a row.
    /// </summary>
    [Column("amount_disbursed_vat", TypeName = "decimal(18,2)")]
    public decimal? AmountDisbursedVat { get; set; }

    [Column("refundlater")]
    public bool? RefundLater { get; set; }

    [Column("refundcompleted")]
    public DateTimeOffset? RefundCompleted { get; set; }

    /// <summary>
    /// Unlike CashierSessionID, this id has no ForeignKey attribute naming its navigation
    /// RefundCashierSession.
    /// </summary>
    [Column("refund_cashier_sessionid")]
    public long? RefundCashierSessionId { get; set; }

    [Column("trading_day_id")]
    public long? TradingDayId { get; set; }

    /// <summary>
    /// The column name keeps the property's mixed case, unlike the snake_case names around it.
    /// </summary>
    [Column("InWarranty")]
    public bool InWarranty { get; set; }

    /// <summary>
    /// Non-nullable Guid, so every row carries a linker_id value.
    /// </summary>
    [Column("linker_id")]
    public Guid LinkerId { get; set; }


    [Column("serial_number")]
    public string SerialNumber { get; set; }

    #region Explicit Properties

    public Customer Customer
    {
        get => _customer;
        set => _customer = value;
    }

    public SalesTransactionLine SalesTransactionLine
    {
        get => _salesTransactionLine;
        set => _salesTransactionLine = value;
    }


    public StockItem StockItem
    {
        get => _stockItem;
        set => _stockItem = value;
    }

    public ApplicationUser ApplicationUser
    {
        get => _applicationUser;
        set => _applicationUser = value;
    }

    public CashierSession CashierSession
    {
        get => _cashierSession;
        set => _cashierSession = value;
    }

    public CashierSession RefundCashierSession
    {
        get => _refundCashierSession;
        set => _refundCashierSession = value;
    }

    public TradingDay TradingDay
    {
        get => _tradingDay;
        set => _tradingDay = value;
    }


    #endregion

    #region Collections
    /// <summary>
    /// Both collections start empty; CustomerRepairNotes is the other side of
    /// CustomerRepairNote.GoodsReturnId.
    /// </summary>
    public ICollection<InstantExchangeLog> InstantExchangeLogs { get; set; } = new HashSet<InstantExchangeLog>();

    public ICollection<CustomerRepairNote> CustomerRepairNotes { get; set; } = new HashSet<CustomerRepairNote>();
    #endregion
}
