using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum PaymentMethod
{
    /// <summary>
    /// NotSet is the zero value, which is what an unset field of this type holds.
    /// </summary>
    [Description("Not Set")]
    NotSet = 0,
    [Description("Cash")]
    Cash,
    [Description("Cash QR")]
    CashQR,
    [Description("QR")]
    QR,
    [Description("Digital")]
    Digital
}
