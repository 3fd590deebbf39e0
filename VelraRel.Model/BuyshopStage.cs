/*
 * Names the stages of a buyshop transaction, numbered implicitly from NotSet = 0 up to Stock = 6.
 * Its EntityEnum attribute sets both enum flags to false and sets MapToOdataModel to true.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum(useAsTypeScriptEnum: false, useAsCSharpEnum: false, MapToOdataModel = true)]
public enum BuyshopStage
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Negotiation")]
    Negotiation,
    [Description("Testing")]
    Testing,
    [Description("Contract Processing")]
    ContractProcessing,
    [Description("Buyshop")]
    Buyshop,
    [Description("Cashier")]
    Cashier,
    [Description("Stock")]
    Stock
}
