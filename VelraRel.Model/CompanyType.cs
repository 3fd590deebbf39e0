/*
 * Legal forms of a company with display texts; Unkown is 0 and therefore the default, and
 * PublicCompany is 4 by implicit numbering.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum CompanyType
{
    [Description("Unknown")]
    Unkown = 0,
    [Description("Private Company")]
    PrivateCompany,
    [Description("Closed Corporation")]
    ClosedCorporation,
    [Description("Sole Trader")]
    SoleTrader,
    [Description("Public Company")]
    PublicCompany
}
