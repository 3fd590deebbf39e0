using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    /// <summary>
    /// A container for a collection for cash-up categories. Essentially this is a list of money types/currencies that need to be counted when a cash-up is done. 
    /// </summary>
    [OdataEntitySet("CashUpGroups")]
    [Table("cash_up_groups", Schema = "main")]
    public class CashUpGroup
    {
        [Key]
        [Column("cash_up_group_id")]
        public long CashUpGroupID { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("description", TypeName = "varchar(50)")]
        public string Description { get; set; }

        /// <summary>
        /// TypeName names a database type, so the enum must be mapped to cash_up_session_type
        /// rather than stored as an integer.
        /// </summary>
        [Required]
        [Column("cash_up_session_type_id", TypeName = "cash_up_session_type")]
        public CashUpSessionType CashUpSessionTypeID { get; set; }

        /// <summary>
        /// EF Core binds this constructor, so the parameter name must keep matching Description.
        /// </summary>
        public CashUpGroup(string description)
        {
            Description = description;
        }

        // Define the virtual properties
        public virtual ICollection<CashUpCategory> CashUpCategories { get; set; } = new List<CashUpCategory>();
    }
}
