/*
 * Maps the main.writeoffreasons table, which holds a description with Active and ToBeAuctioned
 * flags; its OdataEntitySet attribute names it WriteoffReasons.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("WriteoffReasons")]
[Table("writeoffreasons", Schema = "main")]
public class WriteoffReason
{
    /// <summary>
    /// This is the only constructor. Its description parameter matches the Description property, so
    /// Entity Framework Core can bind that column through it. Active and ToBeAuctioned start as
    /// false.
    /// </summary>
    public WriteoffReason(string description)
    {
        Description = description;
    }

    [Key]
    [Column("writeoffreasonid")]
    public int WriteoffReasonID { get; set; }

    [Required]
    [MaxLength(80)]
    [Column("description", TypeName = "varchar(80)")]
    public string Description { get; set; }

    [Required]
    [Column("active")]
    public bool Active { get; set; }

    [Required]
    [Column("tobeauctioned")]
    public bool ToBeAuctioned { get; set; }
}
