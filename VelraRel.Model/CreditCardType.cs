/*
 * Card schemes with display texts; NotSet is 0 and the rest follow implicitly: MasterCard 1, Visa
 * 2, Diners 3, AmericanExpress 4, RCS 5.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum CreditCardType
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Master Card")]
    MasterCard,
    [Description("Visa")]
    Visa,
    [Description("Diners")]
    Diners,
    [Description("American Express")]
    AmericanExpress,
    [Description("RCS")]
    RCS
}
