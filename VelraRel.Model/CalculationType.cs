/*
 * Periods a calculation can cover, each with a display text; implicit numbers run NotSet 0, Daily
 * 1, through AsatTradingDate 4.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum CalculationType
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Daily")]
    Daily,
    [Description("Month to Date")]
    MonthtoDate,
    [Description("Year to Date")]
    YeartoDate,
    [Description("As at Trading Date")]
    AsatTradingDate
}
