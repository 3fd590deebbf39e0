/*
 * TV licence kinds numbered NONE = 0 through VOUCHER = 4 in declaration order, each with a
 * Description text.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum TvLicenceType
{
    [Description("None")]
    NONE = 0,
    [Description("Cash")]
    CASH,
    [Description("Debit Order")]
    DEBIT_ORDER,
    [Description("Stop Order")]
    STOP_ORDER,
    [Description("Voucher")]
    VOUCHER
}
