/*
 * Describes one sale transaction line for a basic sales report: when and under which transaction
 * number it was made, the product's stock code, brand, code, description, category and serial
 * number, the quantity, unit cost, RRP, discount and line total, and the supplier and stock type.
 * It shares many fields with VwGoodsReturnSaleLookup and adds StockCount and Supplier, but it has
 * no customer, period or sale status fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



namespace VelraRel.Model
{
    [NotMapped]
    public class VwSalesReportBasic
    {
       [Key]
       [Column("sale_transaction_line_id")]
        public long SaleTransactionLineId { get; set; }

        [Column("created")]
        public DateTimeOffset Created { get; set; }

        [Column("transaction_number")]
        public string TransactionNumber { get; set; }

        [Column("stock_code")]
        public string StockCode { get; set; }

        [Column("stock_count")]
        public int StockCount { get; set; }

        [Column("product_brand")]
        public string ProductBrand { get; set; }

        [Column("product_code")]
        public string ProductCode { get; set; }

        [Column("item_description")]
        public string ItemDescription { get; set; }

        [Column("category")]
        public string Category { get; set; }

        [Column("serial_number")]
        public string SerialNumber { get; set; }


        [Column("quantity")]
        public int Quantity { get; set; }


        [Column("unit_cost")]
        public decimal UnitCost { get; set; }


        [Column("rrp")]
        public decimal Rrp { get; set; }


        [Column("discount_amount")]
        public decimal DiscountAmount { get; set; }


        [Column("line_total")]
        public decimal LineTotal { get; set; }


        [Column("supplier")]
        public string Supplier { get; set; }


        /// <summary>
        /// The stock type uses the database type item_stock_type, as in the goods return and
        /// quarinteen listings.
        /// </summary>
        [Column("item_stock_type_id", TypeName = "item_stock_type")]
        public ItemStockType StockType { get; set; }
    }
}
