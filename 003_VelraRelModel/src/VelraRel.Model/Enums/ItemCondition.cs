using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum ItemCondition
{
    [Description("Unknown")]
    Unknown,
    [Description("New")]
    New,
    [Description("Good")]
    Good,
    [Description("Fair")]
    Fair,
    [Description("Bad")]
    Bad
}
