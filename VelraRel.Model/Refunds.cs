/*
 * Maps a row of main.refunds. A row has optional cashier-session and customer links, an amount to
 * two decimal places, and a source-document reference given by id, type and sub-line id. Both
 * navigation getters throw InvalidOperationException when they were not loaded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;


[OdataEntitySet("Refunds")]
[Table("refunds", Schema="main")]
public class Refunds
{
    private CashierSession _cashierSession;
    private Customer _customer;

    [Key()]
    [Column("refund_id")]
    public long RefundID { get; set; }

    [Column("cashier_session_id")]
    public long? CashierSessionID { get; set; }

    [Column("customer_id")]
    public long? CustomerID { get; set; }

    [Column("source_document_id")]
    public long? SourceDocumentID { get; set; }

    /// <summary>
    /// Stored in a database column of type source_document_type and read as the SourceDocumentType
    /// enum. Null leaves the document type unset.
    /// </summary>
    [Column("source_document_type_id", TypeName="source_document_type")]
    public SourceDocumentType? SourceDocumentTypeID { get; set; }

    [Column("amount", TypeName="decimal(18,2)")]
    public decimal? Amount { get; set; }

    [Column("subsource_line_id")]
    public long? SubSourceLineID { get; set; }

    public CashierSession CashierSession { 
        get  =>  _cashierSession ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: CashierSession");
        set  =>  _cashierSession =value; 

    }

    /// <summary>
    /// This getter also throws when CustomerID is null, so check the id first.
    /// </summary>
    public Customer Customer { 
        get  =>  _customer ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: Customer");
        set  =>  _customer =value; 

    }
}
