/*
 * Maps the main.warranty_periods table, where each period is a description with a type and a
 * count; its OdataEntitySet attribute names it WarrantyPeriods.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using VelroLin.Common.Interfaces;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("WarrantyPeriods")]
[Table("warranty_periods", Schema = "main")]
public class WarrantyPeriod
{
    [Key]
    [Required]
    [Column("warranty_period_id")]
    public long WarrantyPeriodID { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("description", TypeName = "varchar(50)")]
    public string? Description { get; set; }

    [Required]
    [Column("period_type")]
    public int PeriodType { get; set; }

    [Required]
    [Column("period_count")]
    public int PeriodCount { get; set; }

    /// <summary>
    /// Product points to this class twice, so InverseProperty pairs this collection with
    /// Product.WarrantyPeriod and the next one with Product.SecondWarrantyPeriod; without it,
    /// Entity Framework Core cannot tell the two relationships apart. Both collections start as
    /// empty sets, so a new instance never returns null.
    /// </summary>
    [InverseProperty(nameof(Product.WarrantyPeriod))]
    public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

    [InverseProperty(nameof(Product.SecondWarrantyPeriod))]
    public virtual ICollection<Product> ProductsSeconds { get; set; } = new HashSet<Product>();
}
