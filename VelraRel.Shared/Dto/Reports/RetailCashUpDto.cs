/*
 * Holds one till point's retail cash-up for a date. It has takings by category, and system counts
 * paired with actual counts for cash, card and EFT. It also keeps the lists of disbursements,
 * transfers and counted denominations behind those figures. It computes nothing itself, so any
 * variance has to be worked out by the caller from the system and actual pairs.
 */
namespace VelraRel.Shared.Dto.Reports
{
    public class RetailCashUpDto
    {
        public decimal Sales { get; set; }

        public decimal Discounts { get; set; }

        public decimal Refunds { get; set; }

        public decimal LaybyeRepayments { get; set; }

        public decimal LaybyeReimbursements { get; set; }

        public decimal LaybyeCancellationFees { get; set; }

        public decimal InitiationFees { get; set; }

        public decimal ServiceFees { get; set; }

        public decimal InterestPayments { get; set; }

        public decimal CustomerRepairPayments { get; set; }

        public decimal DeliveryCollectionFees  { get; set; }

        public decimal CashTakingSystemCount { get; set; }

        public decimal CashTransfersIn { get; set; }

        public decimal CashTransfersOut { get; set; }


        /// <summary>
        /// TheoreticalCash is stored, not derived from CashTakingSystemCount and the transfers, so
        /// whoever fills this object must compute it.
        /// </summary>
        public decimal TheoreticalCash { get; set; }


        public decimal ActualCash { get; set; }


        public decimal CardTakingSystemCount { get; set; }


        public decimal ActualCard { get; set; }


        public decimal EftTakingSystemCount { get; set; }


        public decimal ActualEft { get; set; }


        /// <summary>
        /// Name and TillPoint are nullable, so a cash-up can exist without either.
        /// </summary>
        public string? Name { get; set; }


        public DateOnly Date { get; set; }


        public string? TillPoint { get; set; }


        public decimal CapitalRepaid { get; set; }


        public decimal RetailTakingsTotal { get; set; }


        /// <summary>
        /// The four lists have no initializer and stay null until assigned.
        /// </summary>
        public List<CashUpReportDocumentDto> RetailCashDisbursementsDto { get; set; }


        public List<CashUpCashTransferInDto> RetailCashTransfersInDto { get; set; }


        public List<CashUpCashTransferOutDto> RetailCashTransfersOutDto { get; set; }


        public List<CashUpCashDenomDto> RetailDenominationsDto { get; set; }
    }


}
