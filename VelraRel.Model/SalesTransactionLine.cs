/*
 * Maps one row of main.sales_transaction_lines: a product and quantity with its RPP price and its
 * line-level discount, VAT, cost and coupon figures, tied to a SalesTransaction through
 * SalesTransactionID. Its nullable salesperson and discount-authorizer ids are each paired by a
 * ForeignKey attribute with their own ApplicationUser navigation. Navigation references are plain
 * wrappers over private fields, and the two collections start empty.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model
{
    [OdataEntitySet("SalesTransactionLines")]
    [Table("sales_transaction_lines", Schema = "main")]
    public class SalesTransactionLine
    {
        [Key]
        [Column("sale_transaction_line_id")]
        public long SaleTransactionLineID { get; set; }

        [Required]
        [Column("product_id")]
        public long ProductID { get; set; }

        [Required]
        [Column("quantity")]
        public int Quantity { get; set; }

        [Required]
        [Column("rpp", TypeName = "decimal(18,2)")]
        public decimal RPP { get; set; }

        /// <summary>
        /// Has the same decimal(6,2) limit as the header's percentage, so the largest value is
        /// 9999.99.
        /// </summary>
        [Column("discount_percentage", TypeName = "decimal(6,2)")]
        public decimal? DiscountPercentage { get; set; }

        [Column("discount_amount", TypeName = "decimal(18,2)")]
        public decimal? DiscountAmount { get; set; }

        [Column("is_vat")]
        public bool? IsVat { get; set; }
        
        [Column("vat", TypeName = "decimal(18,2)")]
        public decimal? Vat { get; set; }

        [Required]
        [Column("sales_transaction_id")]
        public long SalesTransactionID { get; set; }

        /// <summary>
        /// Both user ids point at ApplicationUser, so the ForeignKey names are what tie
        /// sales_person_id to ApplicationUserSalesPerson and discount_authorizer_id to
        /// ApplicationUserDiscountAuth.
        /// </summary>
        [Column("sales_person_id")]
        [ForeignKey(nameof(ApplicationUserSalesPerson))]
        public long? SalesPersonID { get; set; }

        [MaxLength(400)]
        [Column("serial_number", TypeName = "varchar(400)")]
        public string? SerialNumber { get; set; }

        [Column("discount_authorizer_id")]
        [ForeignKey(nameof(ApplicationUserDiscountAuth))]
        public long? DiscountAuthorizerID { get; set; }

        [Column("stock_item_id")]
        public long? StockItemID { get; set; }

        [Column("unit_cost", TypeName = "decimal(18,2)")]
        public decimal? UnitCost { get; set; }

        [Column("cost_vat", TypeName = "decimal(18,2)")]
        public decimal? CostVat { get; set; }

        /// <summary>
        /// Required and non-nullable, so a new line holds 0 here until a coupon discount is
        /// assigned, and the column never receives null.
        /// </summary>
        [Required]
        [Column("marketingcoupondisc", TypeName = "decimal(18,2)")]
        public decimal MarketingCouponDisc { get; set; }

        [Column("couponid")]
        public long? CouponId { get; set; }


        /// <summary>
        /// The column name keeps this mixed-case spelling exactly, unlike the snake_case names of
        /// the other columns. It is nullable, so a line with nothing recorded here reads null
        /// rather than 0.
        /// </summary>
        [Column("QuantityReturned")]
        public int? QuantityReturned { get; set; }

        #region Navigation properties
        private ApplicationUser _salesPerson;
        public ApplicationUser ApplicationUserSalesPerson
        {
            get
            {
                return _salesPerson;
            }
            set
            {
                _salesPerson = value;
            }
        }

        private ApplicationUser _discountAuthorizer;
        public ApplicationUser ApplicationUserDiscountAuth
        {
            get
            {
                return _discountAuthorizer;
            }
            set
            {
                _discountAuthorizer = value;
            }
        }
        
        private SalesTransaction _salesTransaction;
        public SalesTransaction SalesTransaction
        {
            get
            {
                return _salesTransaction;
            }
            set
            {
                _salesTransaction = value;
            }
        }

        private Product _product;
        public Product Product
        {
            get
            {
                return _product;
            }
            set
            {
                _product = value;
            }
        }

        private StockItem _stockItem;
        public StockItem StockItem
        {
            get
            {
                return _stockItem;
            }
            set
            {
                _stockItem = value;
            }
        }

        /// <summary>
        /// Both collections start as empty HashSets, so returns or exchange logs can be added to a
        /// new line without creating the collection first.
        /// </summary>
        public virtual ICollection<GoodsReturn> GoodsReturns { get; set; } = new HashSet<GoodsReturn>();

        public ICollection<InstantExchangeLog> InstantExchangeLogs { get; set; } = new HashSet<InstantExchangeLog>();

        #endregion
    }
}
