/*
 * Describes one cash disbursement note row: its dates, till, cashier session, users, supplier and
 * amount.
 */
namespace VelraRel.Shared.Dto.Reports;

public class CashDisbursementsDto
{
    public required DateTime TransactionDate { get; set; }
    public required DateTime TradingDate { get; set; }
    public required string DisbursementNoteNo { get; set; }
    public required string TillPoint { get; set; }
    public required string CashierSession { get; set; }
    public required string CreatingUser { get; set; }
    public required string Authoriser { get; set; }
    public required string Supplier { get; set; }
    /// <summary>
    /// Amount is the only member that is not required, so if it is left unset it stays 0.
    /// </summary>
    public decimal Amount { get; set; }
    public required string ExtraInfo { get; set; }

}
