/*
 * Maps one row of the main.ssb_till_transactions table, a header row with a transaction number,
 * customer, cashier session and redemption flag that owns a collection of SSBTillTransactionDetail
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet(EntitySetName: "SSBTillTransactions")]
[Table("ssb_till_transactions", Schema = "main")]
public partial class SSBTillTransaction
{
    /// <summary>
    /// Starts as an empty HashSet, so details can be added without a null check.
    /// </summary>
    public virtual ICollection<SSBTillTransactionDetail> SSBTillTransactionDetails { get; set; } = new HashSet<SSBTillTransactionDetail>();


    [Key]
    [Column("ssb_till_transaction_id")]
    public long SSBTillTransactionID { get; set; }

    [MaxLength(50)]
    [Column("transaction_number", TypeName = "varchar(50)")]
    public string? TransactionNumber { get; set; }

    [Column("customer_id")]
    public long? CustomerID { get; set; }

    [Column("created")]
    public DateTimeOffset? Created { get; set; }

    [Column("cashier_session_id")]
    public long? CashierSessionID { get; set; }

    [Column("isredemption")]
    public bool? IsRedemption { get; set; }

    private Customer? _customer;
    private CashierSession? _cashierSession;


    /// <summary>
    /// Unlike SSBReversalLog, these getters use the null-forgiving operator, so an unloaded
    /// navigation returns null with no exception.
    /// </summary>
    public Customer Customer
    {
        get => _customer!;
        set => _customer = value;
    }

    public CashierSession CashierSession
    {
        get => _cashierSession!;
        set => _cashierSession = value;
    }
}
