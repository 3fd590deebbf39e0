using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum LayByeStatus
{
    /// <summary>
    /// NotSet is the zero value, which is what an unset field of this type holds.
    /// </summary>
    [Description("Not Set")]
    NotSet = 0,
    [Description("Opened")]
    Opened,
    [Description("Closed")]
    Closed,
    [Description("Cancelled")]
    Cancelled,
    [Description("Expired")]
    Expired
}
