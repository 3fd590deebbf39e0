/*
 * Carries the header of a stock receipt against a supplier invoice or credit note, with optional
 * purchase order, user, branch, session, status and supplier objects. Four fields become
 * toolkit-generated observable properties that carry validation attributes. The rest are plain
 * properties, and the status starts as Pending.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraRel.Model;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace VelraRel.Shared.Dto
{
    public partial class StockReceiptDto : ObservableValidator
    {
        public long StockReceiptId { get; set; }

        /// <summary>
        /// Required rejects null, empty or whitespace text; the placeholder "Pending..." already
        /// passes, so only a cleared value fails.
        /// </summary>
        [ObservableProperty]
        [Required(ErrorMessage = "The Transaction number or the invoice number on the supplier invoice/credit note is required")]
        private string _transactionNumber = "Pending...";

        public long BranchId { get; set; }

        [ObservableProperty]
        [Required(ErrorMessage = "The invoice number is required, this links to the Invoice/Credit Note from the supplier")]
        private string _invoiceNumber = "Pending...";

        public long CashierSessionId { get; set; }

        public long ApplicationUserId { get; set; }

        public StockReceiptStatus StockReceiptStatusId { get; set; } = VelraRel.Model.StockReceiptStatus.Pending;

        public long PurchaseOrderId { get; set; }

        /// <summary>
        /// The range starts at 1, so the default 0 fails until a supplier is picked.
        /// </summary>
        [ObservableProperty]
        [Range(1, int.MaxValue, ErrorMessage = "Supplier is a mandatory field")]
        private long _supplierId;

        /// <summary>
        /// The bounds are parsed as decimals: 0.05 fails, 0.1 and 250.00 pass, and the default 0
        /// fails.
        /// </summary>
        [ObservableProperty]
        [Range(typeof(decimal), "0.1", "1000000000.00", ErrorMessage = "A amount above 0 is required")]
        private decimal _invoiceAmount;

        public DateTimeOffset Created { get; set; } = DateTimeOffset.Now;

        public ApplicationUserDto? ApplicationUser { get; set; }

        public BranchDto? Branch { get; set; }

        public CashierSessionDtoQy? CashierSession { get; set; }

        public PurchaseOrderDto? PurchaseOrder { get; set; }

        public StockReceiptStatusDto? StockReceiptStatus { get; set; }

        public SupplierDto? Supplier { get; set; }
    }
}
