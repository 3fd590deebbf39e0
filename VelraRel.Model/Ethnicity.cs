/*
 * Ethnicity choices with display texts. Each member has an explicit value from 0 to 6, so
 * reordering the source lines keeps every number, and Asian stays 6.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum(useAsTypeScriptEnum: false, useAsCSharpEnum: false, MapToOdataModel = true)]
public enum Ethnicity
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Black")]
    Black = 1,
    [Description("White")]
    White = 2,
    [Description("Indian")]
    Indian = 3,
    [Description("Coloured")]
    Coloured = 4,
    [Description("Other")]
    Other = 5,
    [Description("Asian")]
    Asian = 6
}
