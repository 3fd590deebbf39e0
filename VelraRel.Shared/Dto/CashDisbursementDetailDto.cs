/*
 * Holds one line of a cash disbursement: the category, who authorised it, amounts, the optional
 * supplier invoice and receipt image, and links to the category and user. It derives from
 * ObservableValidator so the category rule can be checked, while the other members are plain
 * properties with placeholder defaults.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Shared.Dto
{
    public partial class CashDisbursementDetailDto : ObservableValidator
    {
        public long CashDisbursementDetailId { get; set; }

        public string CashDisbursementNumber { get; set; } = "Pending";

        public long CashDisbursementId { get; set; }

        /// <summary>
        /// The toolkit generates a DisbursementCategoryId property from this field; the Range rule
        /// rejects the default 0, so a category must be chosen before the line validates.
        /// </summary>
        [ObservableProperty]
        [Range(1, int.MaxValue, ErrorMessage = "Please select a category")]
        private long _disbursementCategoryId;

        public long ApplicationUserId { get; set; }

        public string AuthorizedBy { get; set; } = "-";

        public string Description { get; set; } = "-";

        public string Notes { get; set; } = "-";

        public DateTimeOffset Created { get; set; } = DateTimeOffset.Now;

        public decimal Amount { get; set; }

        public string? SupplierInvoice { get; set; }

        public decimal SupplierNetAmount { get; set; }

        public decimal SupplierVatAmount { get; set; }

        public decimal SupplierAmount { get; set; }

        public long SupplierRecieptId { get; set; } = 0;

        public string SupplierRecieptNo { get; set; } = "Not Selected";

        public byte[]? SupplierImage { get; set; }

        public DisbursementCategoryDto? DisbursementCategory { get; set; }

        public ApplicationUserDto? ApplicationUser { get; set; }
    }
}
