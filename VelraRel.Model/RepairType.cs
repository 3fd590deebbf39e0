using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum RepairType
{
    /// <summary>
    /// This is the only member, so 0 is the only named value this type can hold.
    /// </summary>
    [Description("Not Set")]
    NotSet = 0
}
