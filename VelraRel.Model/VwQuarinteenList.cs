/*
 * Describes one stock item in a quarinteen listing: where it came from, its code, stock type,
 * make, model, description, serial number and category, its unit cost and buyer RRP, a stock
 * count, its release date and customer. Each stock item id is the row key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



namespace VelraRel.Model
{
    [NotMapped]
    public class VwQuarinteenList
    {
        [Key]
        [Column("stock_item_id")]
        public long StockItemID { get; set; }

        /// <summary>
        /// Reads the column named source; the property name SourceContract does not appear in the
        /// database mapping.
        /// </summary>
        [Column("source")]
        public string SourceContract { get; set; }

        [Column("created")]
        public DateTimeOffset Created { get; set; }

        [Column("stock_code")]
        public string StockCode { get; set; }

        [Column("item_stock_type_id", TypeName = "item_stock_type")]
        public ItemStockType StockType { get; set; }

        [Column("make")]
        public string Make { get; set; }

        [Column("model")]
        public string Model { get; set; }

        [Column("item_description")]
        public string ItemDescription { get; set; }

        [Column("serial_number")]
        public string SerialNumber { get; set; }

        [Column("category")]
        public string Category { get; set; }

        [Column("unit_cost")]
        public decimal UnitCost { get; set; }

        [Column("buyer_rrp")]
        public decimal BuyerRrp { get; set; }

        [Column("stock_count")]
        public int StockCount { get; set; }

        /// <summary>
        /// Plain DateTime, not DateTimeOffset like Created, so no offset travels with it.
        /// </summary>
        [Column("release_date")]
        public DateTime ReleaseDate { get; set; }

        [Column("customer")]
        public string Customer { get; set; }

    }
}
