/*
 * Lists the kinds of action that can be recorded, each with a display text; unnumbered members
 * count up from NotSet = 0, so Override is 5.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum ActionTaken
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Add")]
    Add,
    [Description("Edit")]
    Edit,
    [Description("Delete")]
    Delete,
    [Description("Authorize")]
    Authorize,
    [Description("Override")]
    Override
}
