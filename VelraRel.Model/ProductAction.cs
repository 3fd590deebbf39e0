using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum ProductAction
{
    /// <summary>
    /// NotSet is the zero value, which is what an unset field of this type holds.
    /// </summary>
    [Description("Not Set")]
    NotSet = 0,
    [Description("Safe Stock")]
    Safe_Stock,
    [Description("Scrap")]
    Scrap,
    [Description("Repaired")]
    Repaired,
    [Description("Returned")]
    Returned
}
