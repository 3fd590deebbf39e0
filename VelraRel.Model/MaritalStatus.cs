using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum MaritalStatus
{
    /// <summary>
    /// Here the zero value is None rather than NotSet, and it is what an unset field holds.
    /// </summary>
    [Description("None")]
    None = 0,
    [Description("Divorced")]
    Divorced,
    [Description("Married")]
    Married,
    [Description("Widow")]
    Widow,
    [Description("Widower")]
    Widower,
    [Description("Domestic Partner")]
    DomesticPartner,
    [Description("Civil Union")]
    CivilUnion
}
