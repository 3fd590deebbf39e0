/*
 * Declares only NotSet, zero, which is also its default value.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum TradingControlAlertType
{
    [Description("Not Set")]
    NotSet = 0
}
