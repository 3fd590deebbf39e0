/*
 * Holds one day's purchase summary. Buys are split into Ssb, outright, factory, graded and Csb,
 * each with count, value and VAT figures, alongside transfers, returns and two totals. The class
 * only stores these values.
 */
namespace VelraRel.Shared.Dto.Reports;

public class DailyPurchasesDto
{
    public DateTime ReportDate { get; set; }

    public int SsbBuyCount { get; set; }
    public decimal SsbBuyValue { get; set; }

    /// <summary>
    /// Outright and Csb buys are kept apart for gold and non-gold goods, and each has its own count
    /// and value.
    /// </summary>
    public int OutBuyCountExGold { get; set; }
    public decimal OutBuyValueExGold { get; set; }
    public int OutBuyCountGold { get; set; }
    public decimal OutBuyValueGold { get; set; }
    public decimal OutVat { get; set; }

    public int FactoryBuyCount { get; set; }
    public decimal FactoryBuyValue { get; set; }
    public decimal FactoryBuyVat { get; set; }
    /// <summary>
    /// Non-VAT factory and graded buys have counts and values but no VAT member.
    /// </summary>
    public int NonVatFactoryBuyCount { get; set; }
    public decimal NonVatFactoryBuyValue { get; set; }
    public int GradedBuyCount { get; set; }
    public decimal GradedBuyValue { get; set; }
    public decimal GradedBuyVat { get; set; }
    public int NonVatGradedBuyCount { get; set; }
    public decimal NonVatGradedBuyValue { get; set; }

    public int CsbCountExGold { get; set; }
    public decimal CsbValueExGold { get; set; }
    public decimal CsbVatExGold { get; set; }

    public decimal CsbVatGold { get; set; }
    public int CsbCountGold { get; set; }
    public decimal CsbValueGold { get; set; }

    public decimal ReturnForCreditValue { get; set; }
    public decimal TransfersIn { get; set; }
    public decimal TransfersOut { get; set; }
    public decimal TransfersInVat { get; set; }
    public decimal TransfersOutVat { get; set; }

    /// <summary>
    /// Both totals are stored as given, not derived here.
    /// </summary>
    public decimal TotalPurchases { get; set; }
    public decimal TotalPurchasesInclSsb { get; set; }
}
