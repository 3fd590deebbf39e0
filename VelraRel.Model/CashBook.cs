/*
 * Maps a cash book entry to main.cash_books: a dated, typed amount tied to a source document, a
 * store and a tender type, and optionally to a cashier session and trading day. The constructor
 * sets the required source document number. Linkers and tenders attach as child collections that
 * start empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("CashBooks")]
[Table("cash_books", Schema = "main")]
public class CashBook
{
    /// <summary>
    /// Taking the source document number here keeps the non-nullable SourceDocumentNumber from
    /// starting out null.
    /// </summary>
    public CashBook(string sourceDocumentNumber)
    {
        SourceDocumentNumber = sourceDocumentNumber;
    }
    [Key]
    [Column("cash_book_id")]
    public long CashBookID { get; set; }

    [Required]
    [Column("transaction_date")]
    public DateTimeOffset TransactionDate { get; set; }
    [Column("source_document_id")]
    public long? SourceDocumentID { get; set; }
    [Required]
    [Column("source_document_type_id", TypeName = "source_document_type")]
    public SourceDocumentType SourceDocumentTypeID { get; set; }
    [Required]
    [Column("transaction_type_id", TypeName = "transaction_type")]
    public TransactionType TransactionTypeID { get; set; }
    [Required]
    [Column("amount", TypeName = "decimal(18,2)")]
    public decimal Amount { get; set; }
    [Column("cashier_session_id")]
    public long? CashierSessionID { get; set; }
    private CashierSession? _cashierSession;
    public CashierSession? CashierSession
    {
        get => _cashierSession;
        set => _cashierSession = value;
    }
    [Column("tender_type_id", TypeName = "tender_type")]
    public TenderType TenderTypeID { get; set; }
    /// <summary>
    /// ForeignKey("TradingDay") pairs this nullable id with the TradingDay navigation, so an entry
    /// can exist without a trading day.
    /// </summary>
    [Column("trading_day_id")]
    [ForeignKey("TradingDay")]
    public long? TradingDayID { get; set; }
    private TradingDay? _tradingDay;
    public TradingDay? TradingDay
    {
        get => _tradingDay;
        set => _tradingDay = value;
    }
    [Required]
    [Column("store_id")]
    public long StoreID { get; set; }
    [Required]
    [Column("source_document_number", TypeName = "varchar(50)")]
    [MaxLength(50)]
    public string SourceDocumentNumber { get; set; }
    /// <summary>
    /// These two attributes still apply to Notes, because the blank line between them and the
    /// property does not detach them.
    /// </summary>
    [Column("notes", TypeName = "varchar(150)")]
    [MaxLength(150)]

    public string? Notes { get; set; }

    public virtual ICollection<CashBookLinker> CashBookLinkers { get; set; } = new HashSet<CashBookLinker>();
    public virtual ICollection<Tender> Tenders { get; set; } = new HashSet<Tender>();
}
