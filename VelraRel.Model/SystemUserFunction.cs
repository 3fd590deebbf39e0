/*
 * Maps main.system_user_functions, where each row ties one SystemFunction to one ApplicationUser
 * for a given store id, with all three ids required.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("SystemUserFunctions")]
[Table("system_user_functions", Schema = "main")]
public class SystemUserFunction
{
    [Key]
    [Column("system_user_function_id")]
    public long SystemUserFunctionID { get; set; }


    [Required]
    [Column("application_user_id")]
    public long ApplicationUserId { get; set; }

    [Required]
    [Column("system_function_id")]
    public long SystemFunctionID { get; set; }

    /// <summary>
    /// Only the store id is kept here; no Store navigation is declared, so unlike the user and the
    /// function, the store can't be reached as an object from this entity.
    /// </summary>
    [Required]
    [Column("store_id")]
    public long StoreID { get; set; }

    private ApplicationUser _applicationUser;

    public ApplicationUser ApplicationUser
    {
        get { return _applicationUser; }
        set { _applicationUser = value; }
    }

    private SystemFunction _systemFunction;

    public SystemFunction Function
    {
        get { return _systemFunction; }
        set { _systemFunction = value; }
    }
}
