/*
 * Enumerates the statuses of a buyshop transaction, each with a display text; VwSecuredLoansList
 * reads this enum from its buyshop_trans_status column. Values are implicit and run from NotSet =
 * 0 to PendingDeleteApproval = 15, so adding a member anywhere but the end renumbers every member
 * after it.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum(useAsTypeScriptEnum: false, useAsCSharpEnum: false, MapToOdataModel = true)]
public enum BuyshopTransStatus
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("New")]
    New,
    [Description("On Hold")]
    OnHold,
    [Description("Quoted (House Buy)")]
    QuoteHouseBuy,
    [Description("On Hold for Itemization")]
    OnHoldforItemization,
    [Description("Not Taken Up")]
    NotTakenUp,
    [Description("Completed")]
    Completed,
    [Description("Deleted")]
    Deleted,
    [Description("Redeemed")]
    Redeemed,
    [Description("Converted")]
    Converted,
    [Description("Release Ready")]
    ReleaseReady,
    [Description("Stock")]
    Stock,
    [Description("Cashier")]
    Cashier,
    [Description("Sold")]
    Sold,
    [Description("Cancelled")]
    Cancelled,
    [Description("Pending Delete Approval")]
    PendingDeleteApproval
}
