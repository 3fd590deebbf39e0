/*
 * Gender values with display texts; implicit numbering makes Unknown 0, the default.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum Gender { 
    [Description("Unknown")]
    Unknown,
    [Description("Male")]
    Male,
    [Description("Female")]
    Female 
}
