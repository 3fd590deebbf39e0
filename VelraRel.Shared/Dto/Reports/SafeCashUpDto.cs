/*
 * Holds the safe's cash-up for a date: the float carried over, transfers, theoretical against
 * actual cash, and the lists behind them. Name, TillPoint and the lists have no initializers, so
 * they stay null until assigned.
 */
namespace VelraRel.Shared.Dto.Reports
{
    public class SafeCashUpDto
    {
        public decimal FloatCarriedOver { get; set; }

        public decimal CashTransfersIn { get; set; }

        public decimal CashTransfersOut { get; set; }

        public decimal TheoreticalCash { get; set; }


        public decimal ActualCash { get; set; }


        public string Name { get; set; }


        public DateOnly Date { get; set; }


        public string TillPoint { get; set; }


        public List<CashUpReportDocumentDto> SafeCashDisbursementsDto { get; set; }


        public List<CashUpCashTransferInDto> SafeCashTransfersInDto { get; set; }


        public List<CashUpCashTransferOutDto> SafeCashTransfersOutDto { get; set; }


        public List<CashUpCashDenomDto> SafeDenominationsDto { get; set; }
    }
}
