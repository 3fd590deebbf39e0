/*
 * Maps one row of the main.stock_receipt_lines table, a single product line of a stock receipt.
 * Its StockReceiptId holds the same stock_receipt_id value that StockReceiptBase uses as its key.
 * Nothing here computes LineTotal, UnitVat or the cost pair from each other, so callers must keep
 * them consistent themselves.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model.Abstracts;

[Table("stock_receipt_lines", Schema = "main")]
public class StockReceiptLineBase
{
    [Key]
    [Column("stock_receipt_line_id")]
    public long StockReceiptLineId { get; set; }

    [Column("stock_receipt_id")]
    public long StockReceiptId { get; set; }

    [Column("product_id")]
    public long ProductId { get; set; }

    /// <summary>
    /// Nullable, so a line can be stored with no stock item linked.
    /// </summary>
    [Column("stock_item_id")]
    public long? StockItemId { get; set; }

    /// <summary>
    /// Every money column here is decimal(18,2), so values are stored to two decimal places.
    /// </summary>
    [Column("unit_cost_incl", TypeName = "decimal(18,2)")]
    public decimal UnitCostIncl { get; set; }

    [Column("unit_cost_excl", TypeName = "decimal(18,2)")]
    public decimal UnitCostExcl { get; set; }

    [Column("unit_vat", TypeName = "decimal(18,2)")]
    public decimal UnitVat { get; set; }

    [Column("line_disc", TypeName = "decimal(18,2)")]
    public decimal Line_Disc { get; set; }

    [Column("markup_perc", TypeName = "decimal(18,2)")]
    public decimal MarkupPerc { get; set; }

    [Column("rrp", TypeName = "decimal(18,2)")]
    public decimal RRP { get; set; }

    [Column("quantity")]
    public int Quantity { get; set; }

    [Column("line_total", TypeName = "decimal(18,2)")]
    public decimal LineTotal { get; set; }

    [Column("vat_percentage", TypeName = "decimal(18,2)")]
    public decimal VatPercentage { get; set; }
}
