/*
 * Shapes the daily takings report: a main container holds one list per takings category, and the
 * row types share a common base of transaction fields. DailyTakingsLineDto carries the fields
 * every row has. Retail rows add quantity, pricing, discount, cost, margin and stock type. Laybye
 * refund rows build on retail rows with collected amounts and cancellation fees. SSB rows add only
 * a payment type. Rows of the same type are told apart only by which list holds them.
 */
using VelraRel.Model;


namespace VelraRel.Shared.Dto.Reports
{
    /// <summary>
    /// None of the lists has an initializer, so each one is null until the builder of the report
    /// assigns it.
    /// </summary>
    public class DailyTakingsReportsMainDto
    {
        public List<DailyTakingsRetailDto> NewGoodsTakings { get; set; }

        public List<DailyTakingsRetailDto> OutrightTakings { get; set; }

        public List<DailyTakingsRetailDto> HouseGoodsTakings { get; set; }

        public List<DailyTakingsRetailDto> ConsignmentGoodsTakings { get; set; }

        public List<DailyTakingsRetailDto> GradedGoodsTakings { get; set; }

        public List<DailyTakingsRetailDto> CsbGoodsTakings { get; set; }

        public List<DailyTakingsRetailDto> RetailRefunds { get; set; }

        public List<DailyTakingsRetailDto> LaybyePayments { get; set; }

        public List<DailyTakingsLaybyeRefundsDto> LaybyeRefunds { get; set; }


        /// <summary>
        /// These four lists all hold DailyTakingsSSbRefundDto rows, so the list a row sits in is
        /// what separates these categories.
        /// </summary>
        public List<DailyTakingsSSbRefundDto> CapitalRepaids { get; set; }

        public List<DailyTakingsSSbRefundDto> Interests { get; set; }

        public List<DailyTakingsSSbRefundDto> InitFees { get; set; }

        public List<DailyTakingsSSbRefundDto> ServiceFees { get; set; }
    }

    /// <summary>
    /// Each string field defaults to "unknown" rather than null, so a row built without them still
    /// has text to show. Total defaults to zero and TransactionDate to DateTime.MinValue.
    /// </summary>
    public class DailyTakingsLineDto
    {
        public string TransactionNumber { get; set; } = "unknown";

        public DateTime TransactionDate { get; set; }

        public string Customer { get; set; } = "unknown";

        public decimal Total { get; set; }

        public string StockCode { get; set; } = "unknown";

        public string Make { get; set; } = "unknown";

        public string Model { get; set; } = "unknown";

        public string Description { get; set; } = "unknown";

        public string SerialNumber { get; set; } = "unknown";

        public string SalesPerson { get; set; } = "unknown";

        public string TillName { get; set; } = "unknown";
    }

    public class DailyTakingsRetailDto : DailyTakingsLineDto
    {
        public int Qty { get; set; }

        public decimal Rrp { get; set; }

        public decimal Discount { get; set; }

        public decimal ProRatedUnitCost { get; set; }

        public decimal UnitCost { get; set; }

        public decimal GpPercentage { get; set; }

        public string TransactionType { get; set; } = "unknown";

        public ItemStockType StockType { get; set; }

        public string DiscountAuthorizer { get; set; } = "unknown";
    }

    /// <summary>
    /// Inherits every retail and line field, so a laybye refund row has the full retail shape plus
    /// these two amounts.
    /// </summary>
    public class DailyTakingsLaybyeRefundsDto : DailyTakingsRetailDto
    {
        public decimal CollectedAmount { get; set; }

        public decimal CancellationFees { get; set; }
    }

    public class DailyTakingsSSbRefundDto : DailyTakingsLineDto
    {
        public SSBPaymentType PaymentType { get; set; }
    }
}
