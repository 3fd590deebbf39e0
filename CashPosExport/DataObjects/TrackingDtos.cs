using VelraRel.Model;

namespace CashPosExport.DataObjects;

/// <summary>A stock item under its Phoenix and CashPos ids.</summary>
public class StockItemTrackingDto
{
    /// <summary>
    /// The Phoenix id, paired with the CashPos id that later conversions write in its place.
    /// </summary>
    public long PhoenixStockItemId { get; set; }
    public long CashPosStockItemId { get; set; }
}

/// <summary>The CashPos SSB id that a buyshop transaction stands under when it was not exported in this run.</summary>
public class BuySSbDto
{
    public long BuyshopTransactionId { get; set; }
    public long OriginalSsbId { get; set; }
}

/// <summary>An exported buyshop transaction, under its Phoenix and CashPos ids.</summary>
public class BuyshopTransactionDto
{
    /// <summary>
    /// BuyshopTransLine looks this up by Phoenix id to fill a line's Buyshop_Transaction_ID. A
    /// transaction that is not in the list gives the line NULL.
    /// </summary>
    public long PhoenixBuyshopId { get; set; }
    public long CashPosBuyshopId { get; set; }
    public DateTime Created { get; set; }
    public string TransactionNumber { get; set; }
    public BuyshopTransType BuyshopTransTypeId { get; set; }
    public BuyshopTransStatus BuyshopTransStatusId { get; set; }
    public long CustomerId { get; set; }
    public DateTime ProjectedIntoStock { get; set; }
    public bool IsHouseBuy { get; set; }
    public long CashierSessionId { get; set; }
    public long StoreId { get; set; }
    public bool InitFeePaid { get; set; }
    public BuyshopStage BuyshopStageId { get; set; }
    public string Comments { get; set; }
    public string Notes { get; set; }
    public PaymentMethod PaymentMethodId { get; set; }
    public Guid LinkingId { get; set; }
    public decimal? Capital { get; set; }
    public decimal CustomerPayout { get; set; }
    public decimal DiscountedServiceFee { get; set; }
    public decimal? InitFee { get; set; }
    public decimal? InitFeeVat { get; set; }
    public decimal? Interest { get; set; }
    public decimal? InterestPerc { get; set; }
    public DateTime? MaturityDate { get; set; }
    public decimal? MaxFeeOnLoan { get; set; }
    public DateTime? RedeemedDate { get; set; }
    public decimal? SecuredAmount { get; set; }
    public decimal? ServiceFeeTotal { get; set; }
    public decimal? ServiceFeeVat { get; set; }
    public decimal? TotalCoc { get; set; }
}

/// <summary>An exported buyshop transaction line, under its Phoenix and CashPos ids.</summary>
public class BuyshopTransLineDto
{
    public long PhoenixBuyshopTransLineId { get; set; }
    /// <summary>
    /// The id from this run's sequence: the last CashPos line id plus one for each inserted row.
    /// </summary>
    public long CashposBuyshopTransLineId { get; set; }
    public long ProductId { get; set; }
    public string ItemDescription { get; set; }
    public string SerialNumber { get; set; }
    public int Quantity { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal BuyerRrp { get; set; }
    public decimal LineTotal { get; set; }
    public ItemCondition ItemConditionId { get; set; }
    /// <summary>
    /// The Phoenix transaction id as read, not the CashPos one.
    /// </summary>
    public long BuyshopTransId { get; set; }
    /// <summary>
    /// The category as Phoenix holds it, which can differ from the one written to CashPos.
    /// </summary>
    public long ProductCategoryId { get; set; }
    public long ProductBrandId { get; set; }
    public string ProductCode { get; set; }
    public decimal? ExclCost { get; set; }
    public decimal? Vat { get; set; }
    public string Notes { get; set; }
    public decimal? BuyerRrpVat { get; set; }
}
