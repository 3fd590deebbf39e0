/*
 * Holds one buyer's report figures: Ob and Ssb purchase values, counts and averages, plus
 * stock-on-hold and GP amounts. Nothing here computes them.
 */
namespace VelraRel.Shared.Dto.Reports;

public class BuyerPerfReportDto
{
    /// <summary>
    /// Required, so each object initializer must set it.
    /// </summary>
    public required string Buyer { get; set; }
    public decimal ObPurchaseValue { get; set; }
    public int NoOfObBuys { get; set; }
    public decimal AvgObBuy { get; set; }
    public decimal AvgObGpTheo { get; set; }

    public decimal SsbPurchaseValue { get; set; }
    public int NoOfSsbBuys { get; set; }
    public decimal AvgSsbBuy { get; set; }
    public decimal AvgSsbGpTheo { get; set; }
    public decimal StockOnHold { get; set; }
    public decimal ActualGpOnStockSold { get; set; }
    public decimal StockOnHoldRetail { get; set; }
}
