/*
 * Maps main.system_function_profiles, a link row joining one Profile to one SystemFunction both by
 * id and by navigation. Its type is the element type of SystemFunction.SystemFunctionProfiles.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VelroLin.Odata.Attributes;
namespace VelraRel.Model;

[OdataEntitySet("SystemFunctionProfiles")]
[Table("system_function_profiles", Schema = "main")]
public class SystemFunctionProfile
{
    [Key]
    [Column("system_function_profile_id")]
    public long SystemFunctionProfileID { get; set; }

    /// <summary>
    /// [Required] on a long never fails, so a ProfileID or SystemFunctionID of 0 passes validation.
    /// </summary>
    [Required]
    [Column("profile_id")]
    public long ProfileID { get; set; }

    [Required]
    [Column("system_function_id")]
    public long SystemFunctionID { get; set; }

    private Profile _profile;

    public Profile Profile
    {
        get { return _profile; }
        set { _profile = value; }
    }

    private SystemFunction _systemFunction;

    public SystemFunction Function
    {
        get { return _systemFunction; }
        set { _systemFunction = value; }
    }

}
