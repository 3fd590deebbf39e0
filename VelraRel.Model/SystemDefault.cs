/*
 * Maps rows of main.system_defaults, each a nullable name of up to 50 characters and value of up
 * to 250, keyed by a long id and exposed as an OData entity set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("SystemDefaults")]
[Table("system_defaults", Schema = "main")]
public class SystemDefault
{
    [Key]
    [Column("system_default_id")]
    public long SystemDefaultID { get; set; }

    [MaxLength(50)]
    [Column("default_name", TypeName = "varchar(50)")]
    public string? DefaultName { get; set; }

    [MaxLength(250)]
    [Column("default_value", TypeName = "varchar(250)")]
    public string? DefaultValue { get; set; }
}
