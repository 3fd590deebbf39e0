/*
 * Maps a row of main.property_points that links a property definition id to a threshold, a points
 * value and an optional colour id. No navigation properties exist, so related rows must be looked
 * up by id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("PropertyPoints")]
[Table("property_points", Schema="main")]
public class PropertyPoints
{
    [Key()]
    [Column("property_points_id")]
    public long PropertyPointsId { get; set; }

    [Required()]
    [Column("property_definition_id")]
    public long PropertyDefinitionId { get; set; }

    [Required()]
    [Column("threshold")]
    public decimal Threshold { get; set; }

    [Required()]
    [Column("points")]
    public decimal Points { get; set; }

    [Column("property_color_id")]
    public int? PropertyColorId { get; set; }
}
