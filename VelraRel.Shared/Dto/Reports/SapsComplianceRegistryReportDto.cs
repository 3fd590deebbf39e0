/*
 * Row of a compliance registry report that links a stock item and its serial number to the
 * customer's identity, address, cellphone and contract, with the contract completion date and
 * transaction type.
 */
namespace VelraRel.Shared.Dto.Reports
{
    public class SapsComplianceRegistryReportDto
    {
        public string StockCode { get; set; }
        public string ProductDescription { get; set; }
        public string SerialNumber { get; set; }
        public string CustomerName { get; set; }
        public string CustomerId { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerCellphone { get; set; }
        public string ContractNumber { get; set; }
        public DateTimeOffset ContractCompletedDate { get; set; }
        public string BuyshopTransType { get; set; }
    }


}
