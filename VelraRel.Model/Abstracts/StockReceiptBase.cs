using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model.Abstracts;

/// <summary>
/// Holds the columns of main.stock_receipts that the receipt entities share.
/// </summary>
[Table("stock_receipts", Schema = "main")]
public class StockReceiptBase
{
    [Key]
    [Column("stock_receipt_id")]
    public long StockReceiptId { get; set; }

    [Column("created")]
    public DateTimeOffset Created { get; set; }

    [Column("application_user_id")]
    [ForeignKey(nameof(ApplicationUser))]
    public long ApplicationUserId { get; set; }

    [Column("invoice_number", TypeName = "varchar(50)")]
    public string? InvoiceNumber { get; set; }

    [Column("comments", TypeName = "varchar(400)")]
    public string? Comments { get; set; }

    /// <summary>
    /// Used to determine the paymetn method by referceing the 'PaymentMethodId'
    /// </summary>
    [Column("payment_method_id", TypeName = "payment_method")]
    public PaymentMethod PaymentMethodId { get; set; }

    /// <summary>
    /// Records the ApplicationUserId of the person that authorised a stock storage event.
    /// </summary>
    [Column("authoriser_id")]
    [ForeignKey("Authoriser")]
    public long? AuthoriserId { get; set; }

    [Column("store_id")]
    public long StoreId { get; set; }

    /// <summary>
    /// Used to determine the status of a stock storage event by referceing the 'StockReceiptId', and matching it with an entry in the 'ReceiptStatus'.
    /// </summary>
    [Column("stock_receipt_status_id", TypeName = "stock_receipt_status")]
    public StockReceiptStatus StockReceiptStatusId { get; set; }

    /// <summary>
    /// The identification number of the supplier from table 'Suppliers'.
    /// Used to determine the supplier that supplied the receipt by referring to the 'SupplierId', and matching it with an entry in the 'Suppliers'.
    /// </summary>
    [Column("supplier_id")]
    public long SupplierId { get; set; }

    /// <summary>
    /// Not nullable, so a receipt that was never authorised still carries a value, the
    /// DateTimeOffset default unless it is set.
    /// </summary>
    [Column("authorised_date")]
    public DateTimeOffset AuthorisedDate { get; set; }

    [Column("cancellation_user_id")]
    [ForeignKey("CancellationUser")]
    public long? CancellationUserId { get; set; }

    /// <summary>
    /// Nullable, unlike InvoiceAmount, so a missing discount can be told apart from a discount of
    /// zero.
    /// </summary>
    [Column("supplier_disc",TypeName = "decimal(18,2)")]
    public decimal? SupplierDisc { get; set; }

    [Column("invoice_amount", TypeName = "decimal(18,2)")]
    public decimal InvoiceAmount { get; set; }

    /// <summary>
    /// Has no Column attribute, unlike the other properties, so its column name is not fixed here.
    /// </summary>
    public bool IsVatable { get; set; }

    [Column("cancelled_date")]
    public DateTimeOffset? CancelledDate { get; set; }

    [Column("trading_day_id")]
    public long? TradingDayId { get; set; }
    
    [Column("is_cost_price_inclusive")]
    public bool IsCostPriceInclusive { get; set; }

    /// <summary>
    /// New receipts start as "PENDING" until a real number is assigned. Any value must fit in
    /// varchar(25).
    /// </summary>
    [Column("transaction_number", TypeName = "varchar(25)" )]
    public string TransactionNumber { get; set; } = "PENDING";

    [Column("linking_id")]
    public Guid? LinkingId { get; set; }

}
