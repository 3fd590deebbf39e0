/*
 * Maps one stock write-off to main.stock_write_off_logs: the item, trading day, user, quantity,
 * unit cost split into excluding-VAT and VAT parts, an optional reason and the event date. The
 * navigation properties read and write public fields declared at the end of the class, so
 * assigning either the field or the property changes the same reference.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("StockWriteOffLogs")]
    [Table("stock_write_off_logs", Schema = "main")]
    public class StockWriteOffLog
    {
        public int StockWriteOffLogId { get; set; }
        public long StockItemId { get; set; }
        public long TradingDayId { get; set; }
        public long ApplicationUserId { get; set; }
        public int Qty { get; set; }
        public decimal UnitCost { get; set; }
        public decimal UnitCostExcl { get; set; }
        public decimal UnitCostVat { get; set; }
        public string? Reason { get; set; }
        public DateTimeOffset EventDate { get; set; }

        public TradingDay TradingDay 
        { 
            get => _tradingDay; 
            set => _tradingDay = value;
        } 
        public StockItem StockItem 
        { 
            get => _stockItem;
            set => _stockItem = value;
        }

        public ApplicationUser ApplicationUser
        {
            get => applicationUser; 
            set => applicationUser = value;
        }

        public TradingDay _tradingDay;
        public StockItem _stockItem;
        public ApplicationUser applicationUser;
    }
}
