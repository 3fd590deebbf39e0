/*
 * Holds a till point's cash-up for one date: purchase totals by kind, transfer totals, and
 * theoretical against actual cash. It also carries detail lists of disbursement documents,
 * transfers in and out, and denominations.
 */
namespace VelraRel.Shared.Dto.Reports;

public class BuyshopCashUpDto
{
    public decimal OutrightBuys { get; set; }
    public decimal SecuredLoans { get; set; }
    public decimal HouseBuys { get; set; }
    public decimal Consignments { get; set; }
    public decimal TotalPurchases { get; set; }
    public decimal CashTransfersIn { get; set; }
    public decimal CashTransfersOut { get; set; }
    public decimal TheoreticalCash { get; set; }
    public decimal ActualCash { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// DateOnly carries the day with no time part, unlike the DateTime fields on the other report
    /// DTOs.
    /// </summary>
    public DateOnly Date { get; set; }
    public string TillPoint { get; set; }

    public List<CashUpReportDocumentDto> BuyshopCashDisbursementsDto { get; set; }
    public List<CashUpCashTransferInDto> BuyshopCashTransfersInDto { get; set; }
    public List<CashUpCashTransferOutDto> BuyshopCashTransfersOutDto { get; set; }
    public List<CashUpCashDenomDto> BuyshopDenominationsDto { get; set; }
}
