using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum Salutation
{
    [Description("None")]
    None = 0,
    /// <summary>
    /// Mr is 1 through Dr at 5; reordering changes stored values.
    /// </summary>
    [Description("Mr")]
    Mr,
    [Description("Mrs")]
    Mrs,
    [Description("Ms")]
    Ms,
    [Description("Miss")]
    Miss,
    [Description("Dr")]
    Dr
}
