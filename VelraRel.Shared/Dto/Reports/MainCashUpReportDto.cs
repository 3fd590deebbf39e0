/*
 * Carries one trading day's cash-up figures for the safe, retail, buyshop, online and EFT sides.
 * The caller sets the stored amounts, and the totals and variances are computed from them on each
 * read. Those computed members have no setter, so they always follow the current inputs. Every
 * variance is the actual amount minus the system or theoretical amount, so a positive value means
 * more was counted than expected.
 */
namespace VelraRel.Shared.Dto.Reports
{
    public class MainCashUpReportDto
    {
        public DateOnly TradingDate { get; set; }

        //Safe Counts

        public decimal OpeningSafeBalance { get; set; }

        public decimal SafeTheoreticalCash { get; set; }

        public decimal BankTransferIn { get; set; }

        public decimal InternalTransfersIn { get; set; }

        public decimal ToBankOut { get; set; }

        public decimal IbctIn { get; set; }

        public decimal IbctOut { get; set; }

        public decimal InternalTransfersOut { get; set; }

        public decimal SafeDisbursements { get; set; }

        /// <summary>
        /// Adds the four outflows: ToBankOut 1000, IbctOut 200, InternalTransfersOut 50 and
        /// SafeDisbursements 25 give 1275.
        /// </summary>
        public decimal TotalCashPayouts
        {
            get { return ToBankOut + IbctOut + InternalTransfersOut + SafeDisbursements; }
        }

        /// <summary>
        /// Adds the three inflows, and OpeningSafeBalance takes no part in it; SafeTheoreticalCash
        /// is set separately rather than derived from these totals.
        /// </summary>
        public decimal TotalPayIns
        {
            get { return BankTransferIn + InternalTransfersIn + IbctIn; }
        }

        public decimal SafeActualCashOnHand { get; set; }

        /// <summary>
        /// Actual 4800 against theoretical 5000 gives -200, which is a shortage.
        /// </summary>
        public decimal SafeCashVariance
        {
            get { return SafeActualCashOnHand - SafeTheoreticalCash; }
        }

        //Retail Sales

        public decimal RetailSales { get; set; }

        public decimal Discounts { get; set; }

        public decimal Refunds { get; set; }

        public decimal LaybyeRepayments { get; set; }

        public decimal LaybyeCancelationFees { get; set; }

        public decimal LaybyeReimbursements { get; set; }

        public decimal InitiationFees { get; set; }

        public decimal ServiceFees { get; set; }

        public decimal InterestPayments { get; set; }

        public decimal CapitalRepaid { get; set; }

        public decimal CustomerRepairPayments { get; set; }

        public decimal DeliveryCollectionFees { get; set; }

        public decimal RetailDisbursements { get; set; }

        /// <summary>
        /// TotalTakings is a plain stored value, not a sum of the fields above, so whoever fills
        /// this object must keep it consistent.
        /// </summary>
        public decimal TotalTakings { get; set; }


        //Retail Cash

        public decimal RetailSystemCountCash { get; set; }

        public decimal RetailActualCash { get; set; }

        public decimal RetailCashVariance 
        {
            get { return RetailActualCash - RetailSystemCountCash; }
        }

        public decimal RetailTransfersIn { get; set; }

        public decimal RetailTransfersOut { get; set; }

        /// <summary>
        /// Net movement: transfers in of 300 and out of 500 give -200.
        /// </summary>
        public decimal InternalRetailTransfers
        {
            get { return RetailTransfersIn - RetailTransfersOut;}
        }

        public decimal RetailSystemCountCard { get; set; }

        public decimal RetailActualCard { get; set; }

        public decimal RetailCardVariance
        {
            get { return RetailActualCard - RetailSystemCountCard; }
        }

        //Buyshop Purchases

        public decimal OutrightPurchases { get; set; }

        public decimal SecuredLoans { get; set; }

        public decimal HouseBuys { get; set; }

        public decimal Consignments { get; set; }

        /// <summary>
        /// Sums the four purchase types, for example 1000 + 500 + 0 + 250 = 1750.
        /// </summary>
        public decimal TotalPurchases
        {
            get { return OutrightPurchases + SecuredLoans + HouseBuys + Consignments; }
        }


        //Buyshop Cash

        public decimal BuyshopSystemCountCash { get; set; }

        public decimal BuyshopCashTransfersIn { get; set; }

        public decimal BuyshopCashTransfersOut { get; set; }

        public decimal BuyshopDisbursements { get; set; }

        /// <summary>
        /// Net buyshop movement, worked the same way as InternalRetailTransfers.
        /// </summary>
        public decimal InternalBuyshopTransfers
        {
            get { return BuyshopCashTransfersIn - BuyshopCashTransfersOut; }
        }

        public decimal BuyshopActualCash { get; set; }

        public decimal BuyshopCashVariance
        {
            get { return BuyshopActualCash - BuyshopSystemCountCash; }
        }

        //Online Sales

        public decimal OnlineRetailSales { get; set; }

        public decimal OnlineInitiationFees { get; set; }

        public decimal OnlineInterestFees { get; set; }

        public decimal OnlineServiceFees { get; set; }

        //EFT amounts

        public decimal RetailEftActual { get; set; }

        public decimal RetailEftSystem { get; set; }

        public decimal BuyshopCardActual { get; set; }

        public decimal BuyshopCardSystem { get; set; }

        public decimal BuyshopEftActual { get; set; }

        public decimal BuyshopEftSystem { get; set; }

        //CashUps 

        public decimal RetailCashDisbursements { get; set; }

        public decimal BuyshopCashDisbursements { get; set; }

        //Variances derived

        public decimal RetailEftVariance
        {
            get { return RetailEftActual - RetailEftSystem; }
        }

        public decimal BuyshopCardVariance
        {
            get { return BuyshopCardActual - BuyshopCardSystem; }
        }

        public decimal BuyshopEftVariance
        {
            get { return BuyshopEftActual - BuyshopEftSystem; }
        }

        /// <summary>
        /// Adds the buyshop, retail and safe cash variances: -10, 5 and -200 give -205.
        /// </summary>
        public decimal CashVariance
        {
            get { return BuyshopCashVariance + RetailCashVariance + SafeCashVariance; }
        }

        public decimal CardVariance
        {
            get { return RetailCardVariance + BuyshopCardVariance; }
        }

        public decimal EftVariance
        {
            get { return RetailEftVariance + BuyshopEftVariance; }
        }

        /// <summary>
        /// Adds the cash and card variances only, so EftVariance has no effect on this total; cash
        /// -205 and card 15 give -190.
        /// </summary>
        public decimal TotalVariance
        {
            get { return CashVariance + CardVariance;}
        }
    }
}
