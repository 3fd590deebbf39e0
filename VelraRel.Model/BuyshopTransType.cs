/*
 * Kinds of buyshop transaction with display texts; implicit numbering gives NotSet 0 through
 * Buyback 5, and SSB is displayed as written.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum(useAsTypeScriptEnum: false, useAsCSharpEnum: false, MapToOdataModel = true)]
public enum BuyshopTransType
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Outright")]
    Outright,
    [Description("SSB")]
    SSB,
    [Description("Buy")]
    Buy,
    [Description("Stock")]
    Stock,
    [Description("Buyback")]
    Buyback
}
