/*
 * Carries one stock item's ageing, pricing and release data as a plain property bag with no
 * behaviour of its own. StockCode, Make, Model and Category are required members, so any object
 * initializer that creates it must set them or compilation fails.
 */
using VelraRel.Shared.Enumerations;
using VelraRel.Model;
using System;

namespace VelraRel.Shared.Dto
{
    public class StockAgeDto
    {
        public long StockItemId { get; set; }
        public long StockItemCountId { get; set; }
        public required string StockCode { get; set; }
        public required string Make { get; set; }
        public required string Model { get; set; }
        public string? Description { get; set; }
        public string? SerialNumber { get; set; }
        public required string Category { get; set; }
        /// <summary>
        /// Typed as the VelraRel.Model.StockHoldingGroup type rather than a numeric key, despite
        /// the Id suffix.
        /// </summary>
        public VelraRel.Model.StockHoldingGroup StockHoldingGroupId { get; set; }
        public DateTime OriginalPurchaseDate { get; set; }
        public DateTime TargetReleaseDate { get; set; }
        public DateTime ActualReleaseDate { get; set; }
        public int Qty { get; set; }
        public decimal UnitCostExcl { get; set; }
        public decimal UnitCostIncl { get; set; }
        public decimal Vat { get; set; }
        /// <summary>
        /// Nullable, so a missing RRP change can be held, while the day count below is a plain int
        /// that defaults to zero.
        /// </summary>
        public DateTime? LastRrpChange { get; set; }
        public int NoOfDaysSinceLastRrpChange { get; set; }
        public decimal PrevRrp { get; set; }
        public decimal CurrentRrp { get; set; }
        public decimal PriceDropPercentage { get; set; }
        public decimal CurrentGPPercentage { get; set; }
        public int DaysInStock { get; set; }
        public StockAgeCategory StockAgeCategoryId { get; set; }
        public string? SourceContract { get; set; }
        public string? Notes { get; set; }
        /// <summary>
        /// Nullable bool, so unknown is distinct from false.
        /// </summary>
        public bool? Soiled { get; set; }
        public string? ChangeReason { get; set; }
        public string? ChangeUser { get; set; }
        public VelraRel.Model.ItemStockType ItemStockTypeId { get; set; }
        public VelraRel.Model.ItemCondition ItemConditionId { get; set; }
    }
}
