/*
 * Maps main.system_user_profiles, which ties an ApplicationUser to a Profile for one store id, the
 * same shape as SystemUserFunction with a profile in place of a function.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("SystemUserProfiles")]
[Table("system_user_profiles", Schema = "main")]
public class SystemUserProfile
{
    [Key]
    [Column("system_user_profile_id")]
    public long SystemUserProfileID { get; set; }

    [Required]
    [Column("profile_id")]
    public long ProfileID { get; set; }


    [Required]
    [Column("application_user_id")]
    public long ApplicationUserId { get; set; }

    [Required]
    [Column("store_id")]
    public long StoreID { get; set; }

    /// <summary>
    /// Both navigations are field-backed and null on a new instance until they are assigned or
    /// loaded, and they are separate from the ids above.
    /// </summary>
    private ApplicationUser _applicationUser;

    public ApplicationUser ApplicationUser
    {
        get { return _applicationUser; }
        set { _applicationUser = value; }
    }

    private Profile _profile;

    public Profile Profile
    {
        get { return _profile; }
        set { _profile = value; }
    }


}
