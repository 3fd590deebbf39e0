/*
 * Describes one cash transfer note that moves an amount between two sessions, with its dates,
 * authoriser and reference.
 */
namespace VelraRel.Shared.Dto.Reports;

public class CashTransfersDto
{
    public required DateTime TransactionDate { get; set; }
    public required string TransferNoteNo { get; set; }
    public required DateTime TradingDate { get; set; }
    public required string FromSession { get; set; }
    public required string ToSession { get; set; }
    /// <summary>
    /// This is the only member that is not required, so if it is left unset it is 0.
    /// </summary>
    public decimal Amount { get; set; }
    public required string Authoriser { get; set; }
    public required string RefNo { get; set; }
}
