/*
 * Holds one row of a sales stock list, with one stock item per row keyed on stock_item_id, and
 * reads from the columns named by the Column attributes. [NotMapped] keeps Entity Framework Core
 * from adding the class to its model by convention.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model;

[NotMapped]
public class VwSalesStockList
{
    [Key]
    [Column("stock_item_id")]
    public long StockItemID { get; set; }
    
    [Column("stock_code")]
    public string StockCode { get; set; }

    [Column("product_brand")]
    public string ProductBrand { get; set; }

    [Column("product_code")]
    public string ProductCode { get; set; }

    [Column("item_description")]
    public string ItemDescription { get; set; }

    [Column("serial_number")]
    public string SerialNumber { get; set; }

    [Column("product_category_id")]
    public  long ProductCategoryId { get; set; }

    [Column("rrp")]
    public  decimal Rrp { get; set; }

    [Column("stock_count")]
    public  int StockCount { get; set; }

    [Column("product_id")]
    public  long ProductId { get; set; }

    [Column("unit_cost")]
    public decimal UnitCost { get; set; }

}
