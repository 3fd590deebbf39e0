/*
 * Card kinds with display texts: NotSet 0, CreditCard 1, DebitCard 2.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum CardType
{
    [Description("Not Set")]
    NotSet = 0,
    [Description("Credit Card")]
    CreditCard,
    [Description("Debit Card")]
    DebitCard
}
