/*
 * Describes one stock item with a target release date, its Rrp, GpPercent, GpAmount, Quantity and
 * ItemStockType.
 */
using System;
using VelraRel.Model;

namespace VelraRel.Shared.Dto;
public class ReleaseItemDto
{
    public long StockItemId { get; set; }
    /// <summary>
    /// Nullable, so an item may carry no contract.
    /// </summary>
    public string? Contract { get; set; }
    public decimal GpPercent { get; set; }
    public decimal GpAmount { get; set; }
    public decimal Rrp { get; set; }
    public DateTimeOffset TargetReleaseDate { get; set; }
    public int Quantity { get; set; }
    public ItemStockType ItemStockType { get; set; }
}
