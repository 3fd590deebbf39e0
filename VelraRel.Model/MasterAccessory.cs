/*
 * Maps an accessory description in main.master_accessories, optionally scoped to a store, with its
 * category links in CategoryAccessories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("MasterAccessories")]
    [Table("master_accessories", Schema = "main")]
    public class MasterAccessory
    {
        public MasterAccessory(string description)
        {
            Description = description;
        }

        [Key]
        public long MasterAccessoryId { get; set; }

        [MaxLength(50)]
        [Column(TypeName = "varchar(50)")]
        public string Description { get; set; }

        /// <summary>
        /// Starts as an empty set, so categories can be added to a new accessory without a null
        /// check.
        /// </summary>
        public virtual ICollection<CategoryAccessory> CategoryAccessories { get; set; } = new HashSet<CategoryAccessory>();

        public Nullable<long> StoreId { get; set; }
    }
}
