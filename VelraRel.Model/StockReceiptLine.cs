/*
 * Links a StockReceiptLineBase row to its parent StockReceipt, whose StockReceiptLines collection
 * holds it, and to its product, stock item and trading day.
 */
using VelraRel.Model.Abstracts;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("StockReceiptLines")]
    public class StockReceiptLine : StockReceiptLineBase
    {
        public StockReceipt StockReceipt { get; set; }
        public Product Product { get; set; }
        public StockItem StockItem { get; set; }
        public TradingDay TradingDay { get; set; }
    }
}
