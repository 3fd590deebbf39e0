using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum SalesTransactionType
{
    /// <summary>
    /// NotSet is zero, so any SalesTransactionType field that is never assigned reads as NotSet.
    /// </summary>
    [Description("Not Set")]
    NotSet = 0,
    /// <summary>
    /// Later values are implicit, so inserting a member renumbers stored values.
    /// </summary>
    [Description("Retail")]
    Retail,
    [Description("Wholesale")]
    Wholesale,
    [Description("Quote")]
    Quote
}
