/*
 * Logs one stock movement for an item in main.stock_movements: its date, quantities in or out, the
 * source document and its type, a reason and optional notes, plus the user, holding group,
 * product, store and optional trading day. Previous and new count values can be stored alongside
 * the in and out quantities. Navigations for the item, product, user and trading day are kept in
 * private fields and returned without checks.
 */
using Microsoft.AspNetCore.Identity;
using VelroLin.Odata.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("StockMovements")]
    [Table("stock_movements", Schema = "main")]
    public class StockMovement
    {
        private StockItem _stockItem;
        private Product _product;
        private ApplicationUser _applicationUser;
        private TradingDay _tradingDay;

        /// <summary>
        /// The reason has to be given at construction because no parameterless constructor is
        /// declared; all other fields start at their defaults.
        /// </summary>
        public StockMovement(string reason) 
        {
            Reason = reason;
        }

        [Key]
        [Required]
        [Column("stock_movement_id")]
        public long StockMovementID { get; set; }
        [Required]
        [Column("movement_date")]
        public DateTimeOffset MovementDate { get; set; }
        [Required]
        [Column("item_stock_type_id", TypeName = "item_stock_type")]
        public ItemStockType ItemStockTypeID { get; set; } 
        /// <summary>
        /// StockIn and StockOut are separate nullable values, so one row may set either, both or
        /// neither; nothing here enforces which.
        /// </summary>
        [Column("stock_in")]
        public int? StockIn { get; set; }
        [Column("stock_out")]
        public int? StockOut { get; set; }
        /// <summary>
        /// Pairs with SourceDocumentTypeID, stored in a column of database type
        /// source_document_type.
        /// </summary>
        [Required]
        [Column("source_document_id")]
        public long SourceDocumentID { get; set; }
        [Required]
        [Column("source_document_type_id", TypeName = "source_document_type")]
        public SourceDocumentType SourceDocumentTypeID { get; set; } 
        [Required]
        [MaxLength(150)]
        [Column("reason", TypeName ="varchar(150)")]
        public string Reason { get; set; }
        [MaxLength(600)]
        [Column("notes",TypeName = "varchar(600)")]
        public string? Notes { get; set; }
        [Required]
        [Column("application_user_id")]
        public long ApplicationUserId { get; set; }
        [Required]
        [Column("stock_holding_group_id", TypeName = "stock_holding_group")]
        public StockHoldingGroup StockHoldingGroupId { get; set; }
        [Required]
        [Column("product_id")]
        public long ProductID { get; set; }
        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }
        [Required]
        [Column("stock_item_id")]
        public long StockItemID { get; set; }
        /// <summary>
        /// Nullable count values, so a row with no count before or after carries null rather than
        /// zero.
        /// </summary>
        [Column("prev_count_val")]
        public int? PrevCountVal{ get; set; }
        [Column("new_count_val")]
        public int ? NewCountVal { get; set; }
        [Column("trading_day_id")]
        public long? TradingDayId { get; set; }
        [Column("linking_id")]
        public Guid? LinkingId { get; set; }

        public StockItem StockItem
        {
            get => _stockItem;
            set => _stockItem = value;
        }
        public Product Product
        {
            get => _product;
            set => _product = value;
        }
        public ApplicationUser ApplicationUser
        {
            get => _applicationUser;
            set => _applicationUser = value;
        }
        public TradingDay TradingDay
        {
            get => _tradingDay;
            set => _tradingDay = value;
        }

    }
}
