/*
 * Describes a POS module by key, description and optional licence GUID, together with the system
 * functions it groups. It has no Table attribute, so the model's conventions choose its table
 * name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

public class PosModule
{
    [Key]
    [Column("pos_module_id")]
    public int PosModuleId { get; set; }

    /// <summary>
    /// The required modifier forces every object initializer to set Key, and the same holds for
    /// Description.
    /// </summary>
    [Required]
    [MaxLength(50)]
    [Column("key", TypeName = "varchar(50)")]
    public required string Key { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("description", TypeName = "varchar(50)")]
    public required string Description { get; set; }

    [Column("pos_module_licence_key")]
    public Guid? PosModuleLicenceKey { get; set; }

    /// <summary>
    /// Get-only and created empty, so callers add to or remove from this set but cannot replace it.
    /// </summary>
    public virtual ICollection<SystemFunction> SystemFunctions { get; } = new HashSet<SystemFunction>();
}
