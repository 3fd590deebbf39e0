/*
 * Maps a row of main.profiles that has a required description of up to 50 characters and two
 * collections of link rows, both created empty. The constructor sets only Description, so
 * ProfileID is 0 on a new instance.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;


[OdataEntitySet("Profiles")]
[Table("profiles", Schema="main")]
public class Profile
{
    public Profile(string description)
    {
        Description = description;
    }

    [Key()]
    [Column("profile_id")]
    public long ProfileID { get; set; }

    [Required()]
    [MaxLength(50)]
    [Column("description", TypeName="varchar(50)")]
    public string Description { get; set; }

    public virtual ICollection<SystemFunctionProfile> SystemFunctionProfiles { get; } = new HashSet<SystemFunctionProfile>();

    public virtual ICollection<SystemUserProfile> SystemUsers { get; set; } = new HashSet<SystemUserProfile>();
}
