/*
 * Maps main.system_functions, the rows that SystemFunctionProfile and SystemUserFunction entries
 * point to. Each row carries flags for authentication, owner and supervisor notification and
 * two-user approval, plus a RightCategory and a sort ordinal. Each function also refers to one
 * PosModule.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Common.Attributes;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("SystemFunctions")]
[Table("system_functions", Schema = "main")]
public class SystemFunction
{
    [Key]
    [Column("system_function_id")]
    public long SystemFunctionID { get; set; }

    /// <summary>
    /// Carries both the C# required modifier and [Required], so object initializers must set
    /// Description; ToolTipTextKey has only the attribute.
    /// </summary>
    [Required]
    [MaxLength(150)]
    [Column("description", TypeName = "varchar(150)")]
    public required string Description { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("tool_tip_text_key", TypeName = "varchar(50)")]
    public string ToolTipTextKey { get; set; }

    [Column("requires_authentification")]
    public bool RequiresAuthentification { get; set; }

    [MaxLength(100)]
    [Column("function_key_word", TypeName = "varchar(100)")]
    public string? FunctionKeyWord { get; set; }
    [MaxLength(100)]
    [Column("authorize_right_key", TypeName = "varchar(100)")]
    public string? AuthorizeRightKey { get; set; }

    [Column("owner_notify")]
    public bool OwnerNotify { get; set; }

    [Column("super_notify")]
    public bool SuperNotify { get; set; }

    [Column("requires_two_users")]
    public bool RequiresTwoUsers { get; set; }


    // PosModule is requried
    [Column("pos_module_id")]
    public int PosModuleId { get; set; }

    /// <summary>
    /// Stored in database type right_category; a new instance holds 0, which is
    /// RightCategory.NotSet.
    /// </summary>
    [Column("right_category_id", TypeName = "right_category")]
    public RightCategory RightCategoryId { get; set; }

    [Column("ordinal")]
    public short Ordinal { get; set; }

    /// <summary>
    /// Values run from 0 to 7, and each member has a [Description] display text.
    /// </summary>
    [EntityEnum(false, false, MapToOdataModel = true)]
    public enum RightCategory
    {
        [Description("Not Set")]
        NotSet = 0,

        [Description("Module")]
        Module = 1,

        [Description("Access")]
        Access = 2,

        [Description("Crud")]
        Crud = 3,

        [Description("Function")]
        Function = 4,

        [Description("Export")]

        Export = 5,
        [Description("Reprint")]

        Reprint = 6,

        [Description("Authorization")]
        Authorization = 7,
    }

    private PosModule _module;

    /// <summary>
    /// The PosModule this SystemFunction belongs to
    /// </summary>
    public PosModule Module
    {
        get { return _module; }
        set { _module = value; }
    }

    /// <summary>
    /// Get-only, so the set can be filled but never swapped for another collection, unlike
    /// SystemUserFunctions below, which has a setter.
    /// </summary>
    public virtual ICollection<SystemFunctionProfile> SystemFunctionProfiles { get; } = new HashSet<SystemFunctionProfile>();

    public virtual ICollection<SystemUserFunction> SystemUserFunctions { get; set; } = new HashSet<SystemUserFunction>();
}
