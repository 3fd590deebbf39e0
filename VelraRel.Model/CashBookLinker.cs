/*
 * Link rows in main.cash_book_linkers tie one cash book entry to a source document, identified by
 * a Guid and a source document type, with a navigation back to the CashBook.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("CashBookLinkers")]
[Table("cash_book_linkers", Schema = "main")]
public class CashBookLinker
{
    /// <summary>
    /// Unlike the other columns in this class, the key carries no [Column] name.
    /// </summary>
    [Key]
    public long CashBookLinkId { get; set; }
    [Column("cash_book_id")]
    public long CashBookId { get; set; }
    [Column("source_document_identifier_id")]
    public Guid SourceDocumentIdentifierId { get; set; }
    [Column("source_document_type_id", TypeName = "source_document_type")]
    public SourceDocumentType SourceDocumentTypeId { get; set; }

    private CashBook? _cashBook;
    public CashBook? CashBook
    {
        get => _cashBook;
        set => _cashBook = value;
    }
}
