/*
 * Maps one dated status entry of a repair note to customer_repair_note_status_trackers in schema
 * main. It records who set the status, on which trading day, and optional notes.
 */
using System;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[OdataEntitySet("CustomerRepairNoteStatusTrackers")]
[Table("customer_repair_note_status_trackers", Schema = "main")]
public class CustomerRepairNoteStatusTracker
{
    [Key]
    [Column("customer_repair_note_status_tracker_id")]
    public long CustomerRepairNoteStatusTrackerId { get; set; }

    [Column("status_date")]
    public DateTimeOffset StatusDate { get; set; }

    [Column("customer_repair_note_id")]
    public long CustomerRepairNoteId { get; set; }

    /// <summary>
    /// Despite the Id suffix, this holds a RepairStatus enum value stored as database type
    /// repair_status, the same type as CustomerRepairNote.RepairStatus.
    /// </summary>
    [Column("customer_repair_note_status_id", TypeName = "repair_status")]
    public RepairStatus CustomerRepairNoteStatusId { get; set; }

    [Column("application_user_id")]
    public long ApplicationUserId { get; set; }

    [Column("trading_day_id")]
    public long TradingDayId { get; set; }

    [Column("notes", TypeName = "varchar(250)")]
    public string Notes { get; set; }

    public virtual CustomerRepairNote CustomerRepairNote { get; set; }

    public virtual ApplicationUser ApplicationUser { get; set; }

    /// <summary>
    /// Unlike the two navigations above, TradingDay is not virtual.
    /// </summary>
    public TradingDay TradingDay { get; set; }



}
