/*
 * Maps one repair job for a customer's stock item to customer_repair_notes in schema main. Each id
 * column pairs with a navigation object: stock item, user, customer and an optional goods return.
 * The note also owns a list of status tracker rows. RepairStatus on the note and the status on
 * each tracker row share the RepairStatus enum.
 */
using System;
using System.Collections.Generic;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace VelraRel.Model;

[OdataEntitySet("CustomerRepairNotes")]
[Table("customer_repair_notes", Schema = "main")]
public class CustomerRepairNote
{
    public CustomerRepairNote() { }

    [Key]
    [Column("customer_repair_note_id")]
    public long CustomerRepairNoteId { get; set; }

    [Column("created")]
    public DateTimeOffset Created { get; set; }



    [Column("note_number", TypeName = "varchar(50)")]
    public string NoteNumber { get; set; }

    [Column("customer_id")]
    public long CustomerId { get; set; }

    [Column("stock_item_id")]
    public long StockItemId { get; set; }

    [Column("original_fault_description", TypeName = "varchar(250)")]
    public string OriginalFaultDescription { get; set; }

    [Column("actual_fault_description", TypeName = "varchar(250)")]
    public string ActualFaultDescription { get; set; }

    [Column("accessories", TypeName = "varchar(250)")]
    public string Accessories { get; set; }

    [Column("supplier_invoice", TypeName = "varchar(50)")]
    public string SupplierInvoice { get; set; }

    /// <summary>
    /// Nullable, so a note can exist before any cost is recorded; decimal(18,2) keeps two places
    /// after the point.
    /// </summary>
    [Column("repair_cost", TypeName = "decimal(18,2)")]
    public decimal? RepairCost { get; set; }

    [Column("repair_type", TypeName = "repair_type")]
    public RepairType RepairType { get; set; }

    [Column("repair_status", TypeName = "repair_status")]
    public RepairStatus RepairStatus { get; set; }

    [Column("application_user_id")]
    public long ApplicationUserId { get; set; }

    /// <summary>
    /// The column is named packaging_type_id but holds the PackagingType enum as database type
    /// packaging_type, not a numeric key.
    /// </summary>
    [Column("packaging_type_id", TypeName = "packaging_type")]
    public PackagingType PackagingType { get; set; }

    [Column("client_collected")]
    public DateTimeOffset? ClientCollected { get; set; }

    [Column("client_collected_by", TypeName = "varchar(50)")]
    public string ClientCollectedBy { get; set; }

    [Column("client_collected_by_id", TypeName = "varchar(50)")]
    public string ClientCollectedById { get; set; }

    [Column("serial_number", TypeName = "varchar(50)")]
    public string SerialNumber { get; set; }

    /// <summary>
    /// Nullable, so a repair note need not come from a goods return;
    /// GoodsReturn.CustomerRepairNotes is the other side of this link.
    /// </summary>
    [Column("goods_return_id")]
    public long? GoodsReturnId { get; set; }

    #region Explicit Properties

    public StockItem StockItem { get; set; }

    public ApplicationUser ApplicationUser { get; set; }

    public Customer Customer { get; set; }

    public GoodsReturn GoodsReturn { get; set; }

    #endregion

    #region Collections

    /// <summary>
    /// Starts as an empty List, so tracker rows can be added to a new note directly.
    /// </summary>
    public ICollection<CustomerRepairNoteStatusTracker> CustomerRepairNoteStatusTrackers { get; set; } = new List<CustomerRepairNoteStatusTracker>();
    #endregion

}
