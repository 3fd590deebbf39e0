/*
 * Places a cash-up session can belong to, each with a display text, numbered implicitly from
 * NotSet 0 to Bank 4.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum CashUpSessionType
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Safe")]
    Safe,
    [Description("Till Point")]
    TillPoint,
    [Description("Buyshop")]
    Buyshop,
    [Description("Bank")]
    Bank
}
