namespace VelraRel.Shared.Dto
{
    // The DTOs and the status that the DTOs of this library reference; no member of them is used here.
    public enum GoodsReturnStatus
    {
        /// <summary>
        /// Zero is the value an unassigned field holds.
        /// </summary>
        NotSet = 0
    }

    public class ApplicationUserDto { }

    public class BranchDto { }

    public class BuyshopLineDto { }

    public class CashierSessionDtoQy { }

    public class DisbursementCategoryDto { }

    public class GoodsReturnStatusDto { }

    public class ProductDto { }

    public class PurchaseOrderDto { }

    public class StockLocationDto { }

    public class StockReceiptStatusDto { }

    public class SupplierDto { }

    public class TenderDto { }
}
