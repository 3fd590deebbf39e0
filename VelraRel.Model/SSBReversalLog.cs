/*
 * Maps one row of the main.ssb_reversal_logs table, which holds the amounts recorded for a
 * reversal: initiation fee, capital, interest and admin fee, plus the contract, customer, stock
 * item and cashier it concerns. Every data column is nullable, so a row can hold only some of the
 * amounts. Its three navigation properties throw rather than return null when the related entity
 * was never assigned or loaded.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using VelroLin.Odata;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

/// <summary>
/// Contains information of how much to credit or refund cutomer on reversal
/// </summary>
[OdataEntitySet(EntitySetName: "SSBReversalLogs")]
[Table("ssb_reversal_logs", Schema = "main")]
public partial class SSBReversalLog
{
    [Key]
    [Column("ssb_reversal_log_id")]
    public long SSBReversalLogID { get; set; }

    /// <summary>
    /// SSB or PrePayment
    /// </summary>
    [MaxLength(50)]
    [Column("transction_type", TypeName = "varchar(50)")]
    public string? TransctionType { get; set; }

    [Column("customer_id")]
    public long? CustomerID { get; set; }

    [Column("reversal_date")]
    public DateTimeOffset? ReversalDate { get; set; }

    [MaxLength(50)]
    [Column("contract_number", TypeName = "varchar(50)")]
    public string? ContractNumber { get; set; }

    /// <summary>
    /// Each amount column is stored as decimal(18,2), so values keep two decimal places.
    /// </summary>
    [Column("initiation_fee_amount", TypeName = "decimal(18,2)")]
    public decimal? InitiationFeeAmount { get; set; }

    [Column("capital_amount", TypeName = "decimal(18,2)")]
    public decimal? CapitalAmount { get; set; }

    [Column("stock_item_id")]
    public long? StockItemID { get; set; }

    [Column("interest_amount", TypeName = "decimal(18,2)")]
    public decimal? InterestAmount { get; set; }

    [Column("admin_fee", TypeName = "decimal(18,2)")]
    public decimal? AdminFee { get; set; }

    [Column("cashier_id")]
    public long? CashierId { get; set; }

    /// <summary>
    /// These stay null until a query includes the matching navigation or code assigns it, and the
    /// getters below check them.
    /// </summary>
    private Customer? _customer;
    private ApplicationUser? _applicationUser;    
    private StockItem? _stockItem;

    public Customer Customer
    {
        // An unloaded Customer raises InvalidOperationException naming the property, rather than
        // returning null. The same check is in ApplicationUser and StockItem.
        get => _customer ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: " + nameof(Customer));
        set => _customer = value;
    }

    public ApplicationUser ApplicationUser
    {
        get => _applicationUser ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: " + nameof(ApplicationUser));
        set => _applicationUser = value;
    }

    public StockItem StockItem
    {
        get => _stockItem ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: " + nameof(StockItem));
        set => _stockItem = value;
    }
}
