namespace VelraRel.Shared.Dto.Reports
{
    // The lines of the cash-up reports that the report DTOs list; no member of them is used here.
    public class CashUpCashDenomDto { }

    public class CashUpCashTransferInDto { }

    public class CashUpCashTransferOutDto { }

    public class CashUpReportDocumentDto { }
}
