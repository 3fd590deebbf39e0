/*
 * Maps a row of main.right_types. A row has an int key, a required description of up to 50
 * characters set by the constructor, and an optional RightSet byte that can hold 0 to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("RightTypes")]
[Table("right_types", Schema="main")]
public class RightType
{
    public RightType(string description)
    {
       Description = description;
    }

    [Key()]
    [Column("right_type_id")]
    public int RightTypeID { get; set; }

    [Required()]
    [MaxLength(50)]
    [Column("description", TypeName="varchar(50)")]
    public string Description { get; set; }

    [Column("right_set")]
    public byte? RightSet { get; set; }
}
