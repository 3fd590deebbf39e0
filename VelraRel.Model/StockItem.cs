/*
 * Maps a single stock item to main.stock_items: description, stock code, serial number, costs,
 * VAT, store, holding group and stock type, plus consignment, sale and locking details. Scalar IDs
 * for the product, consignment supplier, buy-shop line and locking user sit beside navigation
 * properties held in private fields. Thirteen collection properties gather the records that point
 * back to the item, such as pricings, movements, cost logs, receipt lines and write-off logs.
 * StockCostLog, StockMovement, StockReceiptLine and StockWriteOffLog each hold a StockItem
 * reference matching one of these collections.
 */
using VelroLin.Odata.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("StockItems")]
    [Table("stock_items", Schema = "main")]
    public class StockItem
    {
        private Product _product;
        private Supplier _consignmentSupplier;
        private BuyshopTransLine _buyshopTransLine;
        private ApplicationUser _lockingUser;

        [Key]
        [Column("stock_item_id")]
        public long StockItemID { get; set; }
        [Required]
        [MaxLength(250)]
        [Column("item_description", TypeName = "varchar(250)")]
        public string ItemDescription { get; set; }
        [Required]
        [Column("product_id")]
        public long ProductID { get; set; }
        [Required]
        [MaxLength(250)]
        [Column("stock_code", TypeName = "varchar(250)")]
        public string StockCode { get; set; }
        /// <summary>
        /// Enum stored in a column of database type item_stock_type; StockMovement records the same
        /// enum for each movement.
        /// </summary>
        [Required]
        [Column("item_stock_type_id", TypeName = "item_stock_type")]
        public ItemStockType ItemStockTypeID { get; set; } 
        [Required]
        [MaxLength(50)]
        [Column("serial_number", TypeName = "varchar(50)")]
        public string SerialNumber { get; set; }
        /// <summary>
        /// UnitCost is required; UnitCostExcl has no Required attribute but, as a non-nullable
        /// decimal, still reads 0 when unset. Nothing in this class derives one from the other or
        /// from Vat.
        /// </summary>
        [Required]
        [Column("unit_cost", TypeName = "decimal(18,2)")]
        public decimal UnitCost { get; set; }
        [Column("unit_cost_excl", TypeName = "decimal(18,2)")]
        public decimal UnitCostExcl { get; set; }
        [Required]
        [Column("stock_holding_group_id", TypeName = "stock_holding_group")]
        public StockHoldingGroup StockHoldingGroupID { get; set; } 
        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }
        [Column("target_release_date")]
        public DateTimeOffset? TargetReleaseDate { get; set; }
        [MaxLength(50)]
        [Column("source_contract", TypeName = "varchar(50)")]
        public string? SourceContract { get; set; }
        /// <summary>
        /// ForeignKey ties this ID to the ConsignmentSupplier navigation; null means no supplier is
        /// linked, and ConsignmentPercentage is nullable in the same way.
        /// </summary>
        [ForeignKey("ConsignmentSupplier")]
        [Column("consignment_supplier_id")]
        public long? ConsignmentSupplierID { get; set; }
        [Column("consignment_percentage", TypeName = "decimal(18,2)")]
        public decimal? ConsignmentPercentage { get; set; }
        [Required]
        [Column("vat", TypeName = "decimal(18,2)")]
        public decimal Vat { get; set; }
        [Required]
        [Column("is_cost_price_inclusive")]
        public bool IsCostPriceInclusive { get; set; }
        /// <summary>
        /// DateOnly keeps only the date, whereas the other dates on this item are DateTimeOffset
        /// and carry a time and offset.
        /// </summary>
        [Column("original_purchase_date")]
        public DateOnly? OriginalPurchaseDate { get; set; }
        [Column("sales_date")]
        public DateTimeOffset? SalesDate { get; set; }
        [Column("sales_ex_price", TypeName = "decimal(18,2)")]
        public decimal? SalesExPrice { get; set; }
        [Column("buyshop_trans_line_id")]
        public long? BuyshopTransLineID { get; set; }
        [Column("is_client_stock")]
        public bool? IsClientStock { get; set; }
        [Column("last_stock_age_change")]
        public DateTimeOffset? LastStockAgeChange { get; set; }
        [MaxLength(150)]
        [Column("last_stock_age_reason", TypeName = "varchar(150)")]
        public string? LastStockAgeReason { get; set; }
        [Column("ccf_funded")]
        public bool? CCFFunded { get; set; }
        [Column("locked")]
        public bool? Locked { get; set; }
        /// <summary>
        /// ForeignKey ties this to the LockingUser navigation; it is nullable independently of the
        /// Locked flag, and this class does not keep the two values in step.
        /// </summary>
        [ForeignKey("LockingUser")]
        [Column("locking_user_id")]
        public long? LockingUserID { get; set; }
        /// <summary>
        /// Each collection starts as an empty HashSet, so children can be added to a new item
        /// without a null check; being virtual, the property can be overridden by a subclass.
        /// </summary>
        public virtual ICollection<GoodsReturn> GoodsReturns { get; set; } = new HashSet<GoodsReturn>();
        public virtual ICollection<LayBye> LayByes { get; set; } = new HashSet<LayBye>();
        public virtual ICollection<Pricing> Pricings { get; set; } = new HashSet<Pricing>();
        public virtual ICollection<QuarintineRelLine> QuarintineRelLines { get; set; } = new HashSet<QuarintineRelLine>();
        public virtual ICollection<SalesTransactionLine> SalesTransactionLines { get; set; } = new HashSet<SalesTransactionLine>();
        public virtual ICollection<SSBConversionLog> SSBConversionLogs { get; set; } = new HashSet<SSBConversionLog>();
        public virtual ICollection<SSBItem> SSBItemss { get; set; } = new HashSet<SSBItem>();
        public virtual ICollection<SSBReversalLog> SSBReversalLogs { get; set; } = new HashSet<SSBReversalLog>();
        public virtual ICollection<StockCostLog> StockCostLogs { get; set; } = new HashSet<StockCostLog>();
        public virtual ICollection<StockMovement> StockMovements { get; set; } = new HashSet<StockMovement>();
        public virtual ICollection<StockReceiptLine> StockReceiptLines { get; set; } = new HashSet<StockReceiptLine>();
        public virtual ICollection<CustomerRepairNote> CustomerRepairNotes { get; set; } = new HashSet<CustomerRepairNote>();
        public virtual ICollection<StockWriteOffLog> StockWriteOffLogs { get; set; } = new HashSet<StockWriteOffLog>();
        /// <summary>
        /// Reference navigations return the stored field as is and give null until assigned or
        /// loaded, unlike StockItemCount.StockItem, which throws.
        /// </summary>
        public Product Product
        {
            get => _product;
            set => _product = value;
        }
        public Supplier ConsignmentSupplier
        {
            get => _consignmentSupplier;
            set => _consignmentSupplier = value;
        }
        public BuyshopTransLine BuyshopTransLine
        {
            get => _buyshopTransLine;
            set => _buyshopTransLine = value;
        }
        /// <summary>
        /// Soiled and ValueOptionId are mapped columns declared after the navigations; both are
        /// nullable, so null stands for unset.
        /// </summary>
        [Column("soiled")]
        public bool? Soiled { get; set; }
        public ApplicationUser LockingUser
        {
            get => _lockingUser;
            set => _lockingUser = value;
        }
        [Column("valueoptionid")]
        public int? ValueOptionId { get; set; }
    }
}
