/*
 * Two statuses: NotSet, zero and the default, then Pending, numbered 1.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum StockReceiptStatus
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Pending")]
    Pending
}
