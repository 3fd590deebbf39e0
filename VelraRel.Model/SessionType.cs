/*
 * Session kinds numbered NotSet = 0 through Outbound = 5 in declaration order, each with a
 * Description text.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum SessionType
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Live")]
    Live,
    [Description("Training")]
    Training,
    [Description("Mock")]
    Mock,
    [Description("Return")]
    Return,
    [Description("Outbound")]
    Outbound
}
