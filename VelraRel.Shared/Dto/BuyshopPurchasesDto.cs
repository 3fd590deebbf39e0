/*
 * Describes one purchased stock line for a buyshop report: product identity, supplier and invoice
 * reference, date, quantity, cost, GP percentage, RRP and total, with no calculation done here.
 */
namespace VelraRel.Shared.Dto
{
    public class BuyshopPurchasesDto
    {
        public string? StockCode { get; set; }

        public string? Product { get; set; }

        public string? Serial { get; set; }

        public string? Supplier { get; set; }

        public string? InvContNo { get; set; }

        public DateTime Date { get; set; }

        public int Qty { get; set; }

        public decimal Cost { get; set; }

        public decimal GpPercent { get; set; }

        public decimal Rrp { get; set; }

        public decimal Total { get; set; }

        public string? StockType { get; set; }
    }
}
