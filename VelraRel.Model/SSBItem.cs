using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

/// <summary>
/// Contains information for the <see cref="SSB"/> item
/// </summary>
[OdataEntitySet(EntitySetName: "SSBItems")]
[Table("ssb_items", Schema = "main")]
public partial class SSBItem
{
    public virtual ICollection<SSBTillTransactionDetail> SSBTillTransactionDetails { get; set; } = new HashSet<SSBTillTransactionDetail>();
    public virtual ICollection<SSBPayment> SSBPayments { get; set; } = new HashSet<SSBPayment>();


    [Key]
    [Column("ssb_item_id")]
    public long SSBItemID { get; set; }

    /// <summary>
    /// Foreign Key to <see cref="StockItem"/>
    /// </summary>
    [Required()]
    [Column("stock_item_id")]
    public long StockItemID { get; set; }

    /// <summary>
    /// Foreign Key to <see cref="SSB"/>
    /// </summary>
    [Required()]
    [Column("ssb_id")]
    [ForeignKey(nameof(SSB))]
    public long SSBID { get; set; }

    /// <summary>
    /// Foreign Key to <see cref="Store"/>
    /// </summary>
    [Required()]
    [Column("store_id")]
    public long StoreID { get; set; }

    /// <summary>
    /// These amounts are nullable and null is not 0, so sums over items must handle null.
    /// </summary>
    [Column("capital", TypeName = "decimal(18,2)")]
    public decimal? Capital { get; set; }

    [Column("interest_paid", TypeName = "decimal(18,2)")]
    public decimal? InterestPaid { get; set; }

    [Column("paid_amount", TypeName = "decimal(18,2)")]
    public decimal? PaidAmount { get; set; }

    /// <summary>
    /// RedemptionStatusId holds a separate redemption marker, and nothing in this class keeps the
    /// two in step.
    /// </summary>
    [Column("redeemed")]
    public bool? Redeemed { get; set; }

    /// <summary>
    /// Pairs with NewContract and with SSB.SSBNewContractLinks. Null means the item has no
    /// replacement SSB.
    /// </summary>
    [Column("new_contract_id")]
    [ForeignKey(nameof(NewContract))]
    public long? NewContractID { get; set; }

    [Column("initiation_paid", TypeName = "decimal(18,2)")]
    public decimal? InitiationPaid { get; set; }

    [Column("initiation_owing", TypeName = "decimal(18,2)")]
    public decimal? InitiationOwing { get; set; }

    /// <summary>
    /// Capped at 50 characters, while SSB.RedeemedBy allows 150, so a value copied from the SSB can
    /// exceed this.
    /// </summary>
    [MaxLength(50)]
    [Column("redeemed_by", TypeName = "varchar(50)")]
    public string? RedeemedBy { get; set; }

    [MaxLength(50)]
    [Column("redeemed_id_number", TypeName = "varchar(50)")]
    public string? RedeemedIDNumber { get; set; }

    /// <summary>
    /// This is non-nullable and not marked Required, so an item created without setting it carries
    /// the enum's zero value.
    /// </summary>
    [Column("identity_type_id", TypeName = "identity_type")]
    public IdentityType IdentityTypeID { get; set; }

    [Column("redeemed_date")]
    public DateTimeOffset? RedeemedDate { get; set; }

    /// <summary>
    /// Buyshop Transaction Line item <see cref="BuyshopTransLine"/>
    /// </summary>
    [Column("buyshop_transaction_line_id")]
    public long? BuyshopTransactionLineID { get; set; }

    /// <summary>
    /// Sum of admin fee for the lifetime of a SSB item contract.
    /// This, because the admin fee is tracked for each SSB item and not just the SSB.
    /// </summary>
    [Column("admin_fee_paid", TypeName = "decimal(18,2)")]
    public decimal? AdminFeePaid { get; set; }

    /// <summary>
    /// A value of 1 indicates redeemed.
    /// </summary>
    [Column("redemption_status_id")]
    public int? RedemptionStatusId { get; set; }

    /// <summary>
    /// The null-forgiving getters below return null at runtime when a navigation was not loaded,
    /// despite their non-nullable types.
    /// </summary>
    private SSB? _ssb;
    private StockItem? _stockItem;
    private SSB? _newContract;
    private BuyshopTransLine? _buyshopTransLine;

    public SSB SSB
    {
        get => _ssb!;
        set => _ssb = value;
    }

    public StockItem StockItem
    {
        get => _stockItem!;
        set => _stockItem = value;
    }

    /// <summary>
    /// The new replacement SSB for this item when a customer decides on a different item
    /// </summary>
    public SSB NewContract
    {
        // Null when NewContractID is null or when the replacement SSB was not loaded.
        get => _newContract!;
        set => _newContract = value;
    }

    public BuyshopTransLine BuyshopTransLine
    {
        get => _buyshopTransLine!;
        set => _buyshopTransLine = value;
    }

}
