using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum SSBPaymentType
{
    [Description("Not Set")]
    NotSet = 0,
    /// <summary>
    /// SSBPayment.SSBPaymentTypeID is not nullable, so a payment holds NotSet (0) until a type is
    /// set.
    /// </summary>
    [Description("Cash")]
    Cash,
    [Description("Check")]
    Check,
    [Description("External Card")]
    ExternalCard,
    [Description("Debit Credit Memo")]
    DebitCreditMemo
}
