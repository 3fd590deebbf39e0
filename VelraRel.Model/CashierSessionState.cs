/*
 * States of a cashier session with display texts; Unknown is 0, so a default value reads as
 * Unknown, and Closed is 5.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum CashierSessionState
{
    [Description("Unknown")]
    Unknown = 0,
    [Description("Waiting Float Acceptance")]
    WaitingFloatAcceptance,
    [Description("Trading")]
    Trading,
    [Description("Cashing Up")]
    CashingUp,
    [Description("Waiting Approval")]
    WaitingApproval,
    [Description("Closed")]
    Closed,
}
