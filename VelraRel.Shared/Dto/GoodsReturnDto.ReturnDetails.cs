/*
 * Holds the details of a goods return as a bindable object: each ObservableProperty field gets a
 * generated public property that raises change notifications when set, so listeners can track
 * edits. ObservableValidator adds validation support, though these fields declare no validation
 * attributes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraRel.Model;

namespace VelraRel.Shared.Dto;

public partial class GoodsReturnDto : ObservableValidator
{
    [ObservableProperty] private long goodsReturnID;
    [ObservableProperty] private long customerId;
    [ObservableProperty] private PackagingType packagingTypeId;
    [ObservableProperty] private ReturnAction returnActionId;
    [ObservableProperty] private string returnedAccessories;
    [ObservableProperty] private string enteredTillSlip;
    [ObservableProperty] private long stockItemId;
    [ObservableProperty] private string returnReason;
    [ObservableProperty] private ProductAction productActionId;
    [ObservableProperty] private long authoriserId;
    [ObservableProperty] private ReEmbursementType reEmbursementType;
    /// <summary>
    /// Nullable, so an absent disbursed amount differs from zero; amountDisuredVat has no null
    /// state and defaults to 0.
    /// </summary>
    [ObservableProperty] private decimal? amountDisbursed;
    [ObservableProperty] private string noteNumber;
    [ObservableProperty] private long? storeId;
    [ObservableProperty] private long? salesTransactionLineId;
    [ObservableProperty] private decimal amountDisuredVat;
    [ObservableProperty] private bool? refundLater;
    [ObservableProperty] private DateTimeOffset refundCompleted;
    [ObservableProperty] private long? refundCashierSessionId;
    [ObservableProperty] private long? tradingDayId;
    /// <summary>
    /// Starts as null until assigned; notifications fire only when the whole list is replaced, not
    /// when items inside it change.
    /// </summary>
    [ObservableProperty] public List<TenderDto> tenderDtos;
    [ObservableProperty] public decimal originalSaleAmount;
    [ObservableProperty] public bool inWarranty;
    [ObservableProperty] public long? exchangeStockItemId;
    [ObservableProperty] public string exchangeSerialNumber;
    [ObservableProperty] public List<TenderDto> payoutTenderDtos;
    [ObservableProperty] public string serialNumber;
}
