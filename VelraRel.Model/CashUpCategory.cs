/*
 * Maps a named cash-up category that can be switched active or inactive, belongs to one
 * CashUpGroup through CashUpGroupID and owns the CashUpLines counted against it.
 */
using VelroLin.Odata.Attributes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    /// <summary>
    /// Container for a collection of cash-up entries/money categories.
    /// </summary>
    [OdataEntitySet("CashUpCategories")]
    [Table("cash_up_categories", Schema = "main")]
    public class CashUpCategory
    {
        private CashUpGroup _cashUpGroup;

        [Key]
        [Column("cash_up_category_id")]
        public long CashUpCategoryID { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("description", TypeName = "varchar(50)")]
        public string Description { get; set; }

        [Required]
        [Column("cash_up_group_id")]
        public long CashUpGroupID { get; set; }

        /// <summary>
        /// Has no Column attribute, so the column name comes from EF conventions. New categories
        /// start active.
        /// </summary>
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// EF Core can bind this constructor because the parameter name matches Description. Other
        /// properties are set afterwards through their setters.
        /// </summary>
        public CashUpCategory(string description)
        {
            Description = description;
        }
        public CashUpGroup CashUpGroup
        {
            get => _cashUpGroup;
            set => _cashUpGroup = value;
        }

        // Define the virtual properties
        public virtual ICollection<CashUpLine> CashUpLines { get; set; } = new List<CashUpLine>();

    }
}
