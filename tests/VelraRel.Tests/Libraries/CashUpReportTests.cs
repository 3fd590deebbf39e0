/*
 * Checks the derived properties of MainCashUpReportDto. The test sets every input property, then
 * compares each computed total and variance with a value worked from those inputs.
 */
using VelraRel.Shared.Dto.Reports;

namespace VelraRel.Tests.Libraries;

public class CashUpReportTests
{
    [Fact]
    public void The_main_cash_up_report_computes_its_totals_and_variances()
    {
        var report = new MainCashUpReportDto
        {
            SafeTheoreticalCash = 5000m, SafeActualCashOnHand = 4950m,
            ToBankOut = 1000m, IbctOut = 200m, InternalTransfersOut = 300m, SafeDisbursements = 50m,
            BankTransferIn = 400m, InternalTransfersIn = 250m, IbctIn = 100m,
            RetailSystemCountCash = 2000m, RetailActualCash = 2010m,
            RetailTransfersIn = 500m, RetailTransfersOut = 150m,
            RetailSystemCountCard = 800m, RetailActualCard = 790m,
            OutrightPurchases = 100m, SecuredLoans = 200m, HouseBuys = 300m, Consignments = 400m,
            BuyshopSystemCountCash = 1500m, BuyshopActualCash = 1480m,
            BuyshopCashTransfersIn = 60m, BuyshopCashTransfersOut = 40m,
            RetailEftSystem = 300m, RetailEftActual = 305m,
            BuyshopCardSystem = 100m, BuyshopCardActual = 110m,
            BuyshopEftSystem = 70m, BuyshopEftActual = 65m,
        };

        // 1550 is the sum of the four safe outflows, 1000 + 200 + 300 + 50. Pay-ins are 400 + 250
        // + 100 = 750, and purchases are 100 + 200 + 300 + 400 = 1000.
        Assert.Equal(1550m, report.TotalCashPayouts);
        Assert.Equal(750m, report.TotalPayIns);
        Assert.Equal(1000m, report.TotalPurchases);
        // Net transfers are in minus out: retail is 500 - 150 = 350 and buyshop is 60 - 40 = 20.
        Assert.Equal(350m, report.InternalRetailTransfers);
        Assert.Equal(20m, report.InternalBuyshopTransfers);
        // Each cash variance is actual minus system. Safe is 4950 - 5000 = -50, retail is 2010 -
        // 2000 = 10 and buyshop is 1480 - 1500 = -20, which sum to -60.
        Assert.Equal(-50m, report.SafeCashVariance);
        Assert.Equal(10m, report.RetailCashVariance);
        Assert.Equal(-20m, report.BuyshopCashVariance);
        Assert.Equal(-60m, report.CashVariance);
        // Card differences of -10 for retail and +10 for buyshop cancel, and EFT differences of +5
        // and -5 also cancel. So the total variance equals the cash variance.
        Assert.Equal(0m, report.CardVariance);
        Assert.Equal(0m, report.EftVariance);
        Assert.Equal(-60m, report.TotalVariance);
    }
}
