using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum SalesStatus
{
    /// <summary>
    /// SalesTransaction.SalesStatusID is nullable, so null and NotSet are two distinct unset states
    /// there.
    /// </summary>
    [Description("Not Set")]
    NotSet = 0,
    [Description("Completed")]
    Completed,
    [Description("Lay Bye")]
    LayBye,
    [Description("Partial Lay Bye")]
    PartialLayBye,
    [Description("Lay Bye Cancelled")]
    LayByeCancelled,
    [Description("Partial Lay Bye Cancelled")]
    PartialLayByeCancelled,
    [Description("Lay Bye Completed")]
    LayByeCompleted,
    [Description("Partial Lay Bye Completed")]
    PartialLayByeCompleted,
    [Description("Cancelled")]
    Cancelled,
    [Description("Pending")]
    Pending,
    [Description("Parked")]
    Parked
}
