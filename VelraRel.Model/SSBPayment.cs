using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using VelroLin.Odata;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

/// <summary>
/// Contains information for each payment registered against the <see cref="SSB"/>
/// </summary>
[OdataEntitySet(EntitySetName: "SSBPayments")]
[Table("ssb_payments", Schema = "main")]
public partial class SSBPayment
{
    [Key]
    [Column("ssb_payment_id")]
    public long SSBPaymentID { get; set; }

    [Required()]
    [Column("payment_date")]
    public DateTimeOffset PaymentDate { get; set; }

    /// <summary>
    /// No TypeName is given here, unlike most amounts in this model, so precision and scale come
    /// from the default mapping. Vat below is the same.
    /// </summary>
    [Required()]
    [Column("amount_paid")]
    public decimal AmountPaid { get; set; }

    /// <summary>
    /// Foreign Key to <see cref="Model.CashierSession"/>
    /// </summary>
    [Required()]
    [Column("cashier_session_id")]
    public long CashierSessionID { get; set; }

    /// <summary>
    /// Foreign Key to <see cref="SSB"/>
    /// </summary>
    [Column("ssb_id")]
    public long? SSBID { get; set; }

    /// <summary>
    /// This is non-nullable without Required, so it is 0 when left unset.
    /// </summary>
    [Column("store_id")]
    public long StoreID { get; set; }


    [Column("vat")]
    public decimal? Vat { get; set; }

    /// <summary>
    /// Allows SSB payments to be filtered by type
    /// </summary>
    [Column("ssb_payment_type_id", TypeName = "ssb_payment_type")]
    public SSBPaymentType SSBPaymentTypeID { get; set; }

    /// <summary>
    /// Foreign key to <see cref="Model.SSBItem"/>
    /// </summary>
    [Column("ssb_item_id")]
    public long? SSBItemID { get; set; }

    /// <summary>
    /// Foreign key to <see cref="Model.BuyshopTransaction"/>
    /// </summary>
    [Column("buyshop_transaction_id")]
    public long? BuyshopTransactionId { get; set; }


    /// <summary>
    /// The getters below return null when not loaded. SSB, SSBItem and BuyshopTransaction are also
    /// null whenever their nullable ids are null.
    /// </summary>
    private SSB? _ssb;
    private CashierSession? _cashierSession;
    private SSBItem? _ssbItem;
    private BuyshopTransaction? _buyshopTransaction;

    public SSB SSB
    {
        get => _ssb!;
        set => _ssb = value;
    }

    /// <summary>
    /// CashierSessionID is required, so this is null only when the session was not loaded.
    /// </summary>
    public CashierSession CashierSession
    {
        get => _cashierSession!;
        set => _cashierSession = value;
    }


    public SSBItem SSBItem
    {
        get => _ssbItem!;
        set => _ssbItem = value;
    }

    public BuyshopTransaction BuyshopTransaction
    {
        get => _buyshopTransaction!;
        set => _buyshopTransaction = value;
    }
}
