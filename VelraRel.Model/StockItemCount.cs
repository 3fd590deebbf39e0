/*
 * Maps a stock count for one item, holding group and store to main.stock_item_counts, with a
 * navigation to the counted StockItem.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("StockItemCounts")]
    [Table("stock_item_counts", Schema = "main")]
    public class StockItemCount
    {
        private StockItem _stockItem;

        [Key]
        [Column("stock_item_count_id")]
        public long StockItemCountID { get; set; }
        [Required]
        [Column("stock_item_id")]
        public long StockItemID { get; set; }
        [Required]
        [Column("stock_holding_group_id", TypeName = "stock_holding_group")]
        public StockHoldingGroup StockHoldingGroupID { get; set; }
        [Required]
        [Column("stock_count")]
        public int StockCount { get; set; }
        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        public StockItem StockItem 
        { 
            // Reading throws InvalidOperationException whenever the field is null, for instance
            // when the query did not load the item; assigning null is accepted, but the next read
            // then throws.
            get => _stockItem ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: StockItem"); 
            set => _stockItem = value; 
        }
    }
}
