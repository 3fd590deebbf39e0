/*
 * Maps a catalogue product in main.products: codes, descriptions, an accessories list, category,
 * brand, two warranty periods, par level, store, barcode, active and instant-exchange flags and
 * the creating user. Both warranty references have the type WarrantyPeriod, so each key column
 * names its own navigation through a ForeignKey attribute. Related statistics, prices, stock
 * items, movements, sales summaries and receipt lines are held in collection properties that start
 * empty, so items can be added to a new product without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("Products")]

    [Table("products", Schema = "main")]
    public class Product
    {
        [Key]
        [Column("product_id")]
        public long ProductID { get; set; }

        [MaxLength(150)]
        [Column("product_code", TypeName = "varchar(150)")]
        public string? ProductCode { get; set; }

        [Column("product_category_id")]
        public long ProductCategoryID { get; set; }

        /// <summary>
        /// An int, while the category and store keys are long.
        /// </summary>
        [Column("product_brand_id")]
        public int ProductBrandID { get; set; }

        [MaxLength(150)]
        [Column("description", TypeName = "varchar(150)")]
        public string? Description { get; set; }

        [MaxLength(100)]
        [Column("third_descriptor", TypeName = "varchar(100)")]
        public string? ThirdDescriptor { get; set; }

        [MaxLength(450)]
        [Column("accessories_list", TypeName = "varchar(450)")]
        public string? AccessoriesList { get; set; }

        /// <summary>
        /// This key fills the WarrantyPeriod property and the next one fills SecondWarrantyPeriod;
        /// both are non-nullable, so every product points at two warranty rows.
        /// </summary>
        [ForeignKey("WarrantyPeriod")]
        [Column("new_warranty_period_id")]
        public long NewWarrantyPeriodID { get; set; }
        
        [ForeignKey("SecondWarrantyPeriod")]
        [Column("second_warranty_period_id")]
        public long SeconndWarrantyPeriodID { get; set; }

        [Required]
        [Column("last_par_level")]
        public int LastParLevel { get; set; }

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        [MaxLength(50)]
        [Column("pilot_bar_code", TypeName = "varchar(50)")]
        public string? PilotBarCode { get; set; }

        /// <summary>
        /// Nullable, so a product can be active, inactive or unset; a test for Active == true
        /// leaves out the unset ones as well as the inactive ones.
        /// </summary>
        [Column("active")]
        public Nullable<bool> Active { get; set; }

        [Column("created")]
        public Nullable<DateTimeOffset> Created { get; set; }

        /// <summary>
        /// Nullable, so a product may have no creating user, and ApplicationUser then stays null.
        /// </summary>
        [Column("application_user_id")]
        public Nullable<long> ApplicationUserId { get; set; }

        /// <summary>
        /// Not nullable, so a product without this flag set is stored as false.
        /// </summary>
        [Column("instantexchange")]
        public bool InstantExchange { get; set; }

        private ApplicationUser _applicationUser;
        public ApplicationUser ApplicationUser
        {
            get => _applicationUser;
            set => _applicationUser = value;
        }

        private ProductCategory _productCategory;
        public ProductCategory ProductCategory
        {
            get => _productCategory;
            set => _productCategory = value;
        }

        private ProductBrand _productBrand;
        public ProductBrand ProductBrand
        {
            get => _productBrand;
            set => _productBrand = value;
        }

        private WarrantyPeriod _warrantyPeriod;
        public WarrantyPeriod WarrantyPeriod
        {
            get => _warrantyPeriod;
            set => _warrantyPeriod = value;
        }


        private WarrantyPeriod _secondWarrantyPeriod;
        public WarrantyPeriod SecondWarrantyPeriod
        {
            get => _secondWarrantyPeriod;
            set => _secondWarrantyPeriod = value;
        }

        /// <summary>
        /// Holds DailyProductStatistics rows for this product.
        /// </summary>
        public virtual ICollection<DailyProductStatistics> TradingDays { get; set; } = new HashSet<DailyProductStatistics>();
        /// <summary>
        /// Holds the Pricing rows whose ProductID points at this product, each with its own date
        /// range and store.
        /// </summary>
        public virtual ICollection<Pricing> Pricings { get; set; } = new HashSet<Pricing>();
        public virtual ICollection<StockItem> StockItems { get; set; } = new HashSet<StockItem>();
        public virtual ICollection<StockMovement> StockMovements { get; set; } = new HashSet<StockMovement>();
        public virtual ICollection<WeeklySalesProductSummary> WeeklySalesProductSummaries { get; set; } = new HashSet<WeeklySalesProductSummary>();
        public virtual ICollection<SalesProductSummary> SalesProductSummaries { get; set; } = new HashSet<SalesProductSummary>();
        public virtual ICollection<StockReceiptLine> StockReceiptLines { get; set; } = new HashSet<StockReceiptLine>();
        
    }
}
