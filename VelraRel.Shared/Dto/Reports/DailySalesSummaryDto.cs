/*
 * Holds one day's sales and income summary: capital repaid, interest and fees, sales by goods
 * type, laybye activity, refunds, VAT parts, turnover and gross profit.
 */
namespace VelraRel.Shared.Dto.Reports;

public class DailySalesSummaryDto
{
    public DateTime ReportDate { get; set; }
    public decimal CapitalRepaid { get; set; }
    public decimal Interest { get; set; }
    public decimal InitFee { get; set; }
    public decimal ServiceFee { get; set; }
    public decimal CsbSales { get; set; }
    public decimal NewGoodsSales { get; set; }
    public decimal OutrightSales { get; set; }
    public decimal LaybyePayments { get; set; }
    public decimal LaybyeCancelFee { get; set; }
    public decimal LaybyeInitFee { get; set; }
    public decimal ConsignmentComm { get; set; }
    public decimal LaybyeRefunds { get; set; }
    public decimal RetailRefunds { get; set; }
    /// <summary>
    /// TotalTurnOver is stored as given, and no member here adds it up.
    /// </summary>
    public decimal TotalTurnOver { get; set; }
    public decimal GoldSales { get; set; }
    /// <summary>
    /// VAT is kept in its own members for fees and for Csb against non-Csb sales, beside the gross
    /// amounts above.
    /// </summary>
    public decimal InitFeeVat { get; set; }
    public decimal ServiceFeeVat { get; set; }
    public decimal NonCsbSalesVat { get; set; }
    public decimal CsbSalesVat { get; set; }
    public decimal HouseBuySales { get; set; }
    public decimal ConsignmentSales { get; set; }
    public decimal GradedGoodsSales { get; set; }
    public decimal GrossProfit { get; set; }
}
