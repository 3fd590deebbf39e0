/*
 * Maps main.tenders, where each row is one tender amount recorded against a source document and a
 * cashier session. A row holds the source kind, the amount, optional card, voucher and credit
 * details, and change and rounding. Money columns use decimal(18,2), and the category fields are
 * enums stored in named database types. Each tender links to its CashierSession and optionally to
 * a CashBook, both by id and by navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("Tenders")]
[Table("tenders", Schema = "main")]
public class Tender
{
    [Key]
    [Column("tender_id")]
    public long TenderID { get; set; }

    [Required]
    [Column("tender_source_id", TypeName = "tender_source")]
    public TenderSource TenderSourceID { get; set; }

    /// <summary>
    /// decimal(18,2) allows 16 digits before the point and 2 after, so the largest amount the
    /// column can hold is 9999999999999999.99.
    /// </summary>
    [Required]
    [Column("tender_amount", TypeName = "decimal(18,2)")]
    public decimal TenderAmount { get; set; }

    [Required]
    [Column("source_document_id")]
    public long SourceDocumentID { get; set; }

    /// <summary>
    /// Non-nullable, unlike CreditCardTypeID below, so every tender has a card type, which is the
    /// enum's value 0 when never set.
    /// </summary>
    [Column("card_type_id", TypeName = "card_type")]
    public CardType CardTypeID { get; set; }

    [Column("credit_card_type_id", TypeName = "credit_card_type")]
    public CreditCardType? CreditCardTypeID { get; set; }

    [MaxLength(50)]
    [Column("card_number", TypeName = "varchar(50)")]
    public string? CardNumber { get; set; }

    [MaxLength(100)]
    [Column("card_holder", TypeName = "varchar(100)")]
    public string? CardHolder { get; set; }

    [MaxLength(50)]
    [Column("reference_number", TypeName = "varchar(50)")]
    public string? ReferenceNumber { get; set; }

    [MaxLength(50)]
    [Column("card_name", TypeName = "varchar(50)")]
    public string? CardName { get; set; }

    [MaxLength(50)]
    [Column("voucher_number", TypeName = "varchar(50)")]
    public string? VoucherNumber { get; set; }

    [Required]
    [Column("cashier_session_id")]
    public long CashierSessionID { get; set; }

    [Column("voucher_type_id", TypeName = "voucher_type")]
    public VoucherType? VoucherTypeID { get; set; }

    [MaxLength(100)]
    [Column("voucher_description", TypeName = "varchar(100)")]
    public string? VoucherDescription { get; set; }

    [MaxLength(50)]
    [Column("credit_initiator", TypeName = "varchar(50)")]
    public string? CreditInitiator { get; set; }
    [Column("store_id")]
    public long? StoreID { get; set; }

    [Column("expiry_date")]
    public DateTimeOffset? ExpiryDate { get; set; }

    [Column("tender_type_id", TypeName = "tender_type")]
    public TenderType? TenderTypeID { get; set; }

    /// <summary>
    /// Nullable, so null means no change or rounding was recorded, which is distinct from 0.00.
    /// </summary>
    [Column("change_amount", TypeName = "decimal(18,2)")]
    public decimal? ChangeAmount { get; set; }

    [Column("rounding", TypeName = "decimal(18,2)")]
    public decimal? Rounding { get; set; }

    private CashierSession _cashierSession;

    public CashierSession CashierSession
    {
        get { return _cashierSession; }
        set { _cashierSession = value; }
    }

    /// <summary>
    /// Optional, so a null CashBookId means no cash book, while CashierSessionID above is required.
    /// </summary>
    [Column("cash_book_id")]
    public long? CashBookId { get; set; }

    private CashBook _cashBook;

    public CashBook CashBook
    {
        get { return _cashBook; }
        set { _cashBook = value; }
    }

}
