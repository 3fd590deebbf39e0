using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

/// <summary>
/// Levels are numbered 1 to 3 from Division down to Type; NotSet stays 0 for unassigned values.
/// </summary>
[EntityEnum]
public enum CategoryLevel
{
    /// <summary>
    /// Default Mode / Not Set
    /// </summary>
    [Description("Not Set")]
    NotSet = 0,
    /// <summary>
    /// Top Level
    /// </summary>
    [Description("Division")]
    Division,
    /// <summary>
    /// Grouping of stocks
    /// </summary>
    [Description("Category")]
    Category,
    /// <summary>
    /// Grouping of stock also
    /// </summary>
    [Description("Type")]
    Type
}
