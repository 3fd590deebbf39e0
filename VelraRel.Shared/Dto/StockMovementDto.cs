/*
 * Describes one movement of a quantity of a stock item between two holding groups, tied to a user
 * and a trading day, with no behaviour.
 */
using VelraRel.Model;

namespace VelraRel.Shared.Dto
{
    public class StockMovementDto
    {
        public long ApplicationUserId { get; set; }
        public string? Reason { get; set; }
        public long StockItemId { get; set; }
        public long TradingDayId { get; set; }
        public VelraRel.Model.StockHoldingGroup FromHoldingGroupId { get; set; }
        public VelraRel.Model.StockHoldingGroup ToHoldingGroupId { get; set; }
        /// <summary>
        /// The three cost fields are set independently, and nothing here keeps them in step.
        /// </summary>
        public decimal UnitCost { get; set; }
        public decimal UnitCostExcl { get; set; }
        public decimal UnitCostVat { get; set; }
        public int Qty { get; set; }
    }
}
