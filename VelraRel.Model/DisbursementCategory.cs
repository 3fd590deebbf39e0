/*
 * Maps a category for cash disbursements to disbursement_categories in schema main, with flags for
 * activity and VAT and the disbursement details that use it.
 */
using System.Collections.Generic;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[OdataEntitySet("DisbursementCategories")]
[Table("disbursement_categories", Schema = "main")]
public class DisbursementCategory
{
    /// <summary>
    /// Only sets Description; Active and Vatable start false and Confirm starts null until
    /// assigned.
    /// </summary>
    public DisbursementCategory(string description)
    {
        Description = description;
    }

    [Key]
    [Column("disbursement_category_id")]
    public int DisbursementCategoryID { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("description", TypeName = "varchar(50)")]
    public string Description { get; set; }

    [Required]
    [Column("active")]
    public bool Active { get; set; }

    [Required]
    [Column("vatable")]
    public bool Vatable { get; set; }

    [Column("confirm")]
    public bool? Confirm { get; set; }


    #region Collections

    /// <summary>
    /// Starts empty, so details can be added to a new category directly.
    /// </summary>
    public virtual ICollection<CashDisbursementDetail> CashDisbursementDetails { get; set; } = new HashSet<CashDisbursementDetail>();

    #endregion
}
