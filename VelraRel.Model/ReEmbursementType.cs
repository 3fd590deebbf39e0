using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum ReEmbursementType
{
    /// <summary>
    /// NotSet is the zero value, which is what an unset field of this type holds.
    /// </summary>
    [Description("Not Set")]
    NotSet = 0,
    [Description("Refund")]
    Refund,
    [Description("Exchange")]
    Exchange,
    [Description("Voucher")]
    Voucher
}
