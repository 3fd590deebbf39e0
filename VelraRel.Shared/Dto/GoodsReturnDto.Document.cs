/*
 * Represents a goods return header: its number, branch, user, cashier session, status enum, amount
 * and notes, with optional related objects. The class is partial and validator-based, but this
 * part adds no rules.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraRel.Model;

namespace VelraRel.Shared.Dto
{
    public partial class GoodsReturnDto : ObservableValidator
    {
        public long GoodsReturnId { get; set; }

        public string GoodsReturnNumber { get; set; } = "Pending";

        public long BranchId { get; set; }

        /// <summary>
        /// Created has no initialiser, so it stays at the DateTimeOffset default (MinValue) unless
        /// set.
        /// </summary>
        public DateTimeOffset Created { get; set; }

        public long ApplicationUserId { get; set; }

        public long CashierSessionId { get; set; }

        public GoodsReturnStatus GoodsReturnStatusId { get; set; }

        public decimal Amount { get; set; }

        public string? Notes { get; set; }

        public BranchDto? Branch { get; set; }

        public ApplicationUserDto? ApplicationUser { get; set; }

        public CashierSessionDtoQy? CashierSession { get; set; }

        public GoodsReturnStatusDto? GoodsReturnStatus { get; set; }
    }
}
