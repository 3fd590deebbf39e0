using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum ReturnAction
{
    /// <summary>
    /// NotSet is the zero value, which is what an unset field of this type holds.
    /// </summary>
    [Description("Not Set")]
    NotSet = 0,
    [Description("Edited")]
    Edited,
    [Description("Added")]
    Added,
    [Description("Neither")]
    Neither,
    [Description("New")]
    New
}
