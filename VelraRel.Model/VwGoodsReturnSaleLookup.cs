/*
 * Describes one sold line as read for a goods return lookup: the sale transaction and line keys,
 * trading date, product and serial details, quantity and money values, stock type, the customer
 * with ID number, period settings, and the sale's transaction type and status. The line id is the
 * key, so a transaction with several lines gives several rows.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



namespace VelraRel.Model
{
    [NotMapped]
    public class VwGoodsReturnSaleLookup
    {

        [Key]
        [Column("sale_transaction_line_id")]
        public long SaleTransactionLineId { get; set; }

        [Column("sales_transaction_id")]
        public long SalesTransactionId {  get; set; }

        [Column("created")]
        public DateTimeOffset Created { get; set; }

        /// <summary>
        /// Nullable here, unlike the non-nullable Created, so a row may lack a trading date.
        /// </summary>
        [Column("trading_date")]
        public DateOnly? TradingDate { get; set; }

        [Column("transaction_number")]
        public string TransactionNumber { get; set; }

        [Column("stock_code")]
        public string StockCode { get; set; }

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

        /// <summary>
        /// Unlike the Amount columns of the cash listings, these decimals declare no precision in
        /// their attributes.
        /// </summary>
        [Column("unit_cost")]
        public decimal UnitCost { get; set; }

        [Column("rrp")]
        public decimal Rrp { get; set; }

        [Column("discount_amount")]
        public decimal DiscountAmount { get; set; }

        [Column("line_total")]
        public decimal LineTotal { get; set; }


        [Column("item_stock_type_id", TypeName = "item_stock_type")]
        public ItemStockType StockType { get; set; }

        [Column("customer_id")]
        public long CustomerId { get; set; }

        [Column("customer")]
        public string Customer { get; set; }

        [Column ("id_number")]
        public string IdNumber { get; set; }

        [Column("stock_item_id")]
        public long StockItemId { get; set; }

        /// <summary>
        /// Carries no Column attribute, so any column mapping for it falls back to the property
        /// name NewPeriodType rather than a snake_case name like the three period fields after it.
        /// </summary>
        public int NewPeriodType { get; set; }

        [Column("new_period_count")]
        public int NewPeriodCount { get; set; }

        [Column("second_period_type")]
        public int SecondPeriodType { get; set; }
        [Column("second_period_count")]
        public int SecondPeriodCount { get; set; }

        [Column("sales_transaction_type_id", TypeName = "sales_transaction_type")]
        public SalesTransactionType SalesTransactionType { get; set; }

        [Column("sales_status_id", TypeName = "sales_status")]
        public SalesStatus SalesStatus { get; set; }

    }
}
