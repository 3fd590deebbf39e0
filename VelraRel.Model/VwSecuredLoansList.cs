/*
 * Holds one row of a secured-loans listing keyed on buyshop_transaction_id. The customer, loan
 * amounts and fees, dates and contact numbers are already flattened into single columns. Like the
 * other list classes marked [NotMapped], it is left out of the Entity Framework Core model by
 * convention.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model;

[NotMapped]
public class VwSecuredLoansList
{
    [Key]
    [Column("buyshop_transaction_id")]
    public long BuyshopTransactionId { get; set; }

    [Column("created")]
    public DateTimeOffset Created { get; set; }

    [Column("transaction_number")]
    public string TransactionNumber { get; set; }

    [Column("customer")]
    public string Customer { get; set; }

    /// <summary>
    /// Date only, with no time of day or offset, unlike Created.
    /// </summary>
    [Column("maturity_date")]
    public DateOnly MaturityDate { get; set; }

    /// <summary>
    /// The hold fields are nullable, so rows without hold values can still be read.
    /// </summary>
    [Column("onhold_date")]
    public DateTimeOffset? OnHoldDate { get; set; }

    [Column("hold_days")]
    public int? HoldDays { get; set; }

    [Column("holdauthorizer")]
    public string? HoldAuthorizer { get; set; }

    [Column("capital")]
    public decimal Capital { get; set; }

    [Column("discounted_service_fee")]
    public decimal DiscountedServiceFee { get; set; }

    [Column("discount_on_fee")]
    public decimal DiscountOnFee { get; set; }

    [Column("initiation_fee")]
    public decimal InitiationFee { get; set; }

    [Column("interest")]
    public decimal Interest { get; set; }

    [Column("max_fee_on_loan")]
    public decimal MaxFeeOnLoan { get; set; }

    [Column("secured_amount")]
    public decimal SecuredAmount { get; set; }

    [Column("service_fee_total")]
    public decimal ServiceFeeTotal { get; set; }

    [Column("total_coc")]
    public decimal TotalCoc { get; set; }

    [Column("extensions")]
    public int Extensions { get; set; }

    [Column("trading_day_id")]
    public long TradingDayId { get; set; }

    [Column("trading_date")]
    public DateOnly TradingDate { get; set; }

    [Column("initiationfeepaid")]
    public bool InitiationFeePaid { get; set; }

    [Column("cell_number")]
    public string? CellNumber { get; set; }

    [Column("telephone")]
    public string? Telephone { get; set; }

    /// <summary>
    /// Declared with store type buyshop_trans_status rather than as a number, and read into the
    /// BuyshopTransStatus enum.
    /// </summary>
    [Column("buyshop_trans_status_id", TypeName = "buyshop_trans_status")]
    public BuyshopTransStatus BuyshopTransStatusId { get; set; }
}
