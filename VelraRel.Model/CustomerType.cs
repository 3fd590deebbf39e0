/*
 * Customer kinds with display texts; no member is given a value, so Unknown is 0 and the default,
 * and CASH ends at 7.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum CustomerType
{
    [Description("Unknown")]
    Unknown,
    [Description("Seller")]
    Seller,
    [Description("Buyer")]
    Buyer,
    [Description("Both")]
    Both,
    [Description("Company")]
    COMPANY,
    [Description("Individual")]
    INDIVIDUAL,
    [Description("Government")]
    GOVERNMENT,
    [Description("Cash")]
    CASH
}
