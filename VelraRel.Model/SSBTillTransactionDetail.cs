/*
 * Maps one detail row of a till transaction to main.ssb_till_transaction_details, carrying fee,
 * VAT, interest and capital amounts plus item identifiers. Nullable ID columns sit beside
 * navigation properties for the parent transaction, the SSB and the SSB item, each held in a
 * private field that its property reads and writes unchanged.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[OdataEntitySet("SSBTillTransactionDetails")]
[Table("ssb_till_transaction_details", Schema = "main")]
public class SSBTillTransactionDetail
{
    private SSBTillTransaction _ssbTillTransaction;

    [Key]
    [Column("ssb_till_transaction_detail_id")]
    public long SSBTillTransactionDetailID { get; set; }
    [Column("ssb_till_transaction_id")]
    public long? SSBTillTransactionID { get; set; }
    [Column("ssb_id")]
    public long? SSBID { get; set; }
    /// <summary>
    /// Amounts use decimal(18,2), so they are stored with two decimal places; being nullable, an
    /// unset amount reads as null rather than zero.
    /// </summary>
    [Column("init_fee_paid", TypeName = "decimal(18,2)")]
    public decimal? InitFeePaid { get; set; }
    [Column("vat_on_fee_paid", TypeName = "decimal(18,2)")]
    public decimal? VatOnFeePaid { get; set; }
    [Column("initerest_on_fee_paid", TypeName = "decimal(18,2)")]
    public decimal? IniterestOnFeePaid { get; set; }
    /// <summary>
    /// Unlike the nullable amounts, this flag is a plain bool and is false on a new instance.
    /// </summary>
    [Column("paid_init_fee")]
    public bool PaidInitFee { get; set; }
    [MaxLength(350)]
    [Column("product_description", TypeName = "varchar(350)")]
    public string? ProductDescription { get; set; }
    [Column("capital_paid", TypeName = "decimal(18,2)")]
    public decimal? CapitalPaid { get; set; }
    [Column("interest_paid", TypeName = "decimal(18,2)")]
    public decimal? InterestPaid { get; set; }
    [Column("is_subitem")]
    public bool? IsSubItem { get; set; }
    [MaxLength(50)]
    [Column("serial_no", TypeName = "varchar(50)")]
    public string? SerialNo { get; set; }
    [MaxLength(50)]
    [Column("stock_code", TypeName = "varchar(50)")]
    public string? StockCode { get; set; }
    [Column("admin_fee", TypeName = "decimal(18,2)")]
    public decimal? AdminFee { get; set; }
    [Column("vat_on_admin_fee", TypeName = "decimal(18,2)")]
    public decimal? VatOnAdminFee { get; set; }
    [Column("ssb_item_id")]
    public long? SSbItemId { get; set; }

    private SSB _ssb;
    /// <summary>
    /// The getter returns whatever was assigned or loaded, so it is null until the reference is
    /// set; nothing checks it.
    /// </summary>
    public SSB SSB
    {
        get => _ssb;
        set => _ssb = value;
    }

    private SSBItem _ssbItem;
    public SSBItem SSBItem
    {
        get => _ssbItem;
        set => _ssbItem = value;
    }
    public SSBTillTransaction SSBTillTransaction
    {
        get => _ssbTillTransaction;
        set => _ssbTillTransaction = value;
    }
}
