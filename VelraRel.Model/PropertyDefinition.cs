/*
 * Maps a row of main.propertydefinitions holding a name, a description and a type string, each
 * required and length-limited. The constructor sets these three, and the id is left at 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("PropertyDefinitions")]
[Table("propertydefinitions", Schema="main")]
public class PropertyDefinition
{
    public PropertyDefinition(string description, string name, string type)
    {
        Description = description;
        Name = name;
        Type = type;
    }

    /// <summary>
    /// There is no Key attribute here. EF Core's naming convention treats a property named
    /// PropertyDefinitionId in this class as the key.
    /// </summary>
    [Required()]
    [Column("propertydefinitionid")]
    public long PropertyDefinitionId { get; set; }

    [Required()]
    [MaxLength(50)]
    [Column("name", TypeName="varchar(50)")]
    public string Name { get; set; }

    [Required()]
    [MaxLength(150)]
    [Column("description", TypeName="varchar(150)")]
    public string Description { get; set; }

    [Required()]
    [MaxLength(20)]
    [Column("type", TypeName="varchar(20)")]
    public string Type { get; set; }
}
