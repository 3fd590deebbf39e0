/*
 * Describes one cash disbursement header for a branch and cashier session: number, authoriser,
 * description, amount, supplier invoice figures and receipt, plus optional objects for category,
 * user, branch and session. Although it derives from ObservableValidator, it declares no
 * validation rules or observable fields, so all values are plain properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraRel.Model;
using System;

namespace VelraRel.Shared.Dto
{
    public partial class CashDisbursementDto : ObservableValidator
    {
        public long CashDisbursementId { get; set; }

        /// <summary>
        /// String fields start as placeholders such as "Pending", "-" and "Not Selected" rather
        /// than null, so they hold text until a caller sets them otherwise.
        /// </summary>
        public string CashDisbursementNumber { get; set; } = "Pending";

        public long BranchId { get; set; }

        public long ApplicationUserId { get; set; }

        public long CashierSessionId { get; set; }

        public string AuthorizedBy { get; set; } = "-";

        public string Description { get; set; } = "-";

        public string Notes { get; set; } = "-";

        public DateTimeOffset Created { get; set; } = DateTimeOffset.Now;

        public decimal Amount { get; set; }

        public string? SupplierInvoice { get; set; }

        public decimal SupplierNetAmount { get; set; }

        public decimal SupplierVatAmount { get; set; }

        public decimal SupplierAmount { get; set; }

        public long SupplierRecieptId { get; set; }

        public string SupplierRecieptNo { get; set; } = "Not Selected";

        public byte[]? SupplierImage { get; set; }

        public DisbursementCategoryDto? DisbursementCategory { get; set; }

        public ApplicationUserDto? ApplicationUser { get; set; }

        public BranchDto? Branch { get; set; }

        public CashierSessionDtoQy? CashierSession { get; set; }
    }
}
