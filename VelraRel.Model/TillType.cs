/*
 * Declares only Unknown, zero, which is also its default value.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum TillType
{
    [Description("Unknown")]
    Unknown = 0
}
