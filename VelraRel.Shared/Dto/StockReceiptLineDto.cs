using CommunityToolkit.Mvvm.ComponentModel;
using VelraRel.Model;
using System;
using System.Linq;

namespace VelraRel.Shared.Dto
{
    public partial class StockReceiptLineDto : ObservableValidator
    {
        public string? stockcode;
        public long StockReceiptLineId { get; set; }

        public long StockReceiptId { get; set; }

        public long ProductId { get; set; }

        public long StockLocationId { get; set; }

        /// <summary>
        /// These nullable backing fields sit behind plain properties, so changing them raises no
        /// PropertyChanged. Only ReceivedQty is generated with notification.
        /// </summary>
        private decimal? _invoiceLinePrice;

        private decimal? _invoiceLineDiscount;
        private decimal? _priceIncludingVat;

        /// <summary>
        /// Starts null until the line is linked to a purchase order line.
        /// </summary>
        private long? _purchaseOrderLineId = null;

        /// <summary>
        /// Null means no VAT percent was supplied, which stays distinct from 0.
        /// </summary>
        private decimal? _vatPercent;

        /// <summary>
        /// This is a nullable property, this is to ensure price change and price review are separately handled
        /// if price is lower on the receipt line compared to current retail price of the product (without principle discount)
        /// it will be flagged as price change
        /// if price is higher it will be set automatically to review the price. 
        /// the reason for the remainder being an automated prive review stems from the need to adjust the default price on the product
        /// in some businesses or for some suppliers, they will increase the price on the invoice and send a file with the new loadlist via email,
        /// here it is very cumbersome to now also have to adjust the product prices, so we will automatically handle those.
        /// </summary>
        public decimal? InvoiceLinePrice
        {
            get => _invoiceLinePrice;
            set => _invoiceLinePrice = value;
        }

        /// <summary>
        /// This is a nullable property that is used to set the discount percent on the invoice, if the discount is 0 we can make it null,
        /// this will allow operations to synchrinize without other issues
        /// </summary>
        public decimal? InvoiceLineDiscount
        {
            get => _invoiceLineDiscount;
            set => _invoiceLineDiscount = value;
        }

        public decimal? PriceIncludingVat
        {
            get => _priceIncludingVat;
            set => _priceIncludingVat = value;
        }

        public long? PurchaseOrderLineId
        {
            get => _purchaseOrderLineId;
            set => _purchaseOrderLineId = value;
        }

        public decimal? VatPercent
        {
            get { return _vatPercent; }
            set { _vatPercent = value; }
        }

        public decimal OrdedQty { get; set; } = 0;

        /// <summary>
        /// Generated as ReceivedQty with change notification, so bound views update as the count is
        /// entered.
        /// </summary>
        [ObservableProperty]
        private decimal _receivedQty = 0;
        public DateTimeOffset Created { get; set; } = DateTimeOffset.Now;

        public ProductDto? Product { get; set; }

        public StockLocationDto? StockLocation { get; set; }

        public StockReceiptDto? StockReceipt { get; set; }
    }
}
