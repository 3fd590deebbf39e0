/*
 * Kinds of identity document with display texts. Values are implicit, so Unknown is 0 and the
 * default, SouthAfricanId is 1, and Company_Id ends at 7.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum IdentityType
{
    [Description("Unknown")]
    Unknown,
    [Description("South African ID")]
    SouthAfricanId,
    [Description("Passport")]
    Passport,
    [Description("Loyalty Only")]
    LoyaltyOnly,
    [Description("Registration Doc")]
    RegistrationDoc,
    [Description("Social Insurance Number")]
    SocialInsuranceNumber,
    [Description("Driver License")]
    DriverLicense,
    [Description("Company Id")]
    Company_Id
}
