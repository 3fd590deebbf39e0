/*
 * Maps a lookup category for day-end summaries to day_end_summary_categories in schema main. It
 * describes how each summary is named, calculated and reported, and holds no navigation back to
 * its summaries.
 */
using System;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[OdataEntitySet("DayEndSummaryCategories")]
[Table("day_end_summary_categories", Schema = "main")]
public class DayEndSummaryCategory
{
    [Key]
    [Column("day_end_summary_category_id")]
    public long DayEndSummaryCategoryID { get; set; }

    [MaxLength(100)]
    [Column("description", TypeName = "varchar(100)")]
    public string Description { get; set; }

    [Column("type")]
    public int? Type { get; set; }

    [MaxLength(100)]
    [Column("friendly_description", TypeName = "varchar(100)")]
    public string FriendlyDescription { get; set; }

    /// <summary>
    /// Holds the CalculationType enum in database type calculation_type despite the Id suffix;
    /// ReportingDivisionId below does the same but is nullable.
    /// </summary>
    [Column("calculation_type_id", TypeName = "calculation_type")]
    public CalculationType CalculationTypeId { get; set; }

    [Column("vat_incl")]
    public bool? VatIncl { get; set; }

    [MaxLength(400)]
    [Column("detail", TypeName = "varchar(400)")]
    public string Detail { get; set; }

    [Column("reporting_division_id", TypeName = "reporting_division")]
    public ReportingDivision? ReportingDivisionId { get; set; }


    [Column("is_amount")]
    public bool? Isamount { get; set; }
}
