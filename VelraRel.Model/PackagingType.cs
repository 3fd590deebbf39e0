using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum PackagingType
{
    /// <summary>
    /// NotSet is the zero value, which is what an unset field of this type holds.
    /// </summary>
    [Description("Not Set")]
    NotSet = 0,
    [Description("Gift Box")]
    Gift_Box,
    [Description("Paper Bag")]
    Paper_Bag,
    [Description("Bubble Wrap")]
    Bubble_Wrap,
    [Description("Bubble Wrap And Box")]
    Bubble_Wrap_and_Box
}
