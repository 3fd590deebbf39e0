/*
 * Maps a price record in main.pricings: a recommended retail price with optional VAT for a product
 * at a store, valid between two calendar dates. Each record names the user who set it and may also
 * give a single stock item and a reason. Its three references are field-backed and stay null
 * unless loaded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("Pricings")]
    [Table("pricings", Schema = "main")]
    public class Pricing
    {
        [Key]
        [Column("pricing_id")]
        public long PricingID { get; set; }

        /// <summary>
        /// FromDate and ToDate are plain calendar days with no time or offset.
        /// </summary>
        [Required]
        [Column("from_date")]
        public DateOnly FromDate { get; set; }

        [Required]
        [Column("to_date")]
        public DateOnly ToDate { get; set; }

        [Required]
        [Column("rrp", TypeName = "decimal(18,2)")]
        public decimal RRP { get; set; }

        [Required]
        [Column("product_id")]
        public long ProductID { get; set; }

        [Required]
        [Column("application_user_id")]
        public long ApplicationUserId { get; set; }

        /// <summary>
        /// Nullable, so a price can stand at product level with no stock item, and StockItem then
        /// stays null.
        /// </summary>
        [Column("stock_item_id")]
        public Nullable<long> StockItemID { get; set; }

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        [Column("rrp_vat", TypeName = "decimal(18,2)")]
        public Nullable<decimal> RRPVAT { get; set; }

        /// <summary>
        /// The column is varchar(400), but no MaxLength attribute is set, so model validation does
        /// not check the length before the database does.
        /// </summary>
        [Column("reason", TypeName = "varchar(400)")]
        public string? Reason { get; set; }

        private ApplicationUser _applicationUser;
        public ApplicationUser ApplicationUser
        {
            get => _applicationUser;
            set => _applicationUser = value;
        }

        private Product _product;
        public Product Product
        {
            get => _product;
            set => _product = value;
        }

        private StockItem _stockItem;
        public StockItem StockItem
        {
            get => _stockItem;
            set => _stockItem = value;
        }

    }
}
