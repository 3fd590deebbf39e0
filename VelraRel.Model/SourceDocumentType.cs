/*
 * Kinds of source document, each with a Description text: single documents such as Quote or
 * Sales_Invoice, their Line entries, and pairs joined by To. Only Unknown has an explicit value,
 * so each other member takes the next number in declaration order, from Unknown = 0 up to
 * Stock_Transfer_On_Account = 51. Adding or moving a member in the middle renumbers every member
 * after it.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum SourceDocumentType
{
    /// <summary>
    /// Unknown is zero, so it is also the value of default(SourceDocumentType) and of any field of
    /// this type that is never set.
    /// </summary>
    [Description("Unknown")]
    Unknown = 0,
    [Description("Other")]
    Other,
    [Description("Quote")]
    Quote,
    [Description("Quote Line")]
    Quote_Line,
    [Description("Order")]
    Order,
    [Description("Order Line")]
    Order_Line,
    [Description("Sales Invoice")]
    Sales_Invoice,
    [Description("Sales Invoice Line")]
    Sales_Invoice_Line,
    [Description("Sales Credit Note")]
    Sales_Credit_Note,
    [Description("Sales Credit Note Line")]
    Sales_Credit_Note_Line,
    [Description("Sales Voided")]
    Sales_Voided,
    [Description("Sales Proforma")]
    Sales_Proforma,
    [Description("Sales Proforma Line")]
    Sales_Proforma_Line,
    [Description("Goods Received Note")]
    Goods_Received_Note,
    [Description("Goods Received Note Line")]
    Goods_Received_Note_Line,
    [Description("Purchase Order")]
    Purchase_Order,
    [Description("Purchase Order Line")]
    Purchase_Order_Line,
    [Description("Purchase Invoice")]
    Purchase_Invoice,
    [Description("Purchase Invoice Line")]
    Purchase_Invoice_Line,
    [Description("Purchase Credit Note")]
    Purchase_Credit_Note,
    [Description("Purchase Credit Note Line")]
    Purchase_Credit_Note_Line,
    [Description("Purchase Voided")]
    Purchase_Voided,
    /// <summary>
    /// Counting on from Unknown = 0, Quote_to_Order comes out as 22, Order_to_Invoice as 23 and
    /// Quote_to_Invoice as 24.
    /// </summary>
    [Description("Quote To Order")]
    Quote_to_Order,
    [Description("Order To Invoice")]
    Order_to_Invoice,
    [Description("Quote To Invoice")]
    Quote_to_Invoice,
    /// <summary>
    /// The Description text does not follow the member name letter for letter
    /// (Purchase_Order_to_GRN reads "Purchase Order To Grn"), so swapping underscores and spaces
    /// does not turn one into the other for such members.
    /// </summary>
    [Description("Purchase Order To Grn")]
    Purchase_Order_to_GRN,
    [Description("Purchase Order To Purchase Invoice")]
    Purchase_Order_to_Purchase_Invoice,
    [Description("Sales Credit Return")]
    Sales_Credit_Return,
    [Description("Sales Credit Return Line")]
    Sales_Credit_Return_Line,
    [Description("Stock Transfer")]
    Stock_Transfer,
    [Description("Stock Transfer Line")]
    Stock_Transfer_Line,
    [Description("Cash Count")]
    Cash_Count,
    [Description("Batch Completion")]
    Batch_Completion,
    [Description("Batch Dissassembly")]
    Batch_Dissassembly,
    [Description("Production Document")]
    Production_Document,
    [Description("Production Document Line")]
    Production_Document_Line,
    [Description("Item Bom Line")]
    Item_BOM_Line,
    [Description("Sales Credit Note To Sales Returns")]
    Sales_Credit_Note_To_Sales_Returns,
    [Description("Sales Credit Return To Sales Credit Note")]
    Sales_Credit_Return_To_Sales_Credit_Note,
    [Description("Purchase Credit Note To Purchase Return")]
    Purchase_Credit_Note_To_Purchase_Return,
    [Description("Purchase Credit Return To Purchase Credit Note")]
    Purchase_Credit_Return_To_Purchase_Credit_Note,
    [Description("Online Order")]
    Online_Order,
    [Description("Online Order Line")]
    Online_Order_Line,
    [Description("Online Order To Quote")]
    Online_Order_To_Quote,
    [Description("Online Order To Order")]
    Online_Order_To_Order,
    [Description("Sales Invoice On Account")]
    Sales_Invoice_On_Account,
    [Description("Sales Invoice Line On Account")]
    Sales_Invoice_Line_On_Account,
    [Description("Shift")]
    Shift,
    /// <summary>
    /// Purchase_Credit_Note_To_Purchase_Return_No_Invoice is 48, not next to its counterpart at 39,
    /// because values follow declaration order.
    /// </summary>
    [Description("Purchase Credit Note To Purchase Return No Invoice")]
    Purchase_Credit_Note_To_Purchase_Return_No_Invoice,
    [Description("Purchase Credit Return To Purchase Credit Note No Invoice")]
    Purchase_Credit_Return_To_Purchase_Credit_Note_No_Invoice,
    [Description("Lot Line")]
    Lot_Line,
    [Description("Stock Transfer On Account")]
    Stock_Transfer_On_Account
}
