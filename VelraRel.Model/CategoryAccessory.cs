/*
 * Maps the assignment of a MasterAccessory to a ProductCategory. Its navigation getters throw
 * instead of returning null when the related entity was not loaded.
 */
using VelroLin.Odata.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    /// <summary>
    /// The product categories in the system where the <see cref="MasterAccessory"/> can be assigned to
    /// </summary>
    [OdataEntitySet("CategoryAccessories")]
    [Table("category_accessories", Schema = "main")]
    public class CategoryAccessory
    {
        private ProductCategory _productCategory;
        private MasterAccessory _masterAccessory;

        [Required]
        [Column("category_accessory_id")] public long CategoryAccessoryID { get; set; }
        [Required]
        [Column("product_category_id")] public long ProductCategoryID { get; set; }

        [Column("master_accessory_id")]
        [ForeignKey("MasterAccessory")]
        public long MasterAccessoryID { get; set; }

        /// <summary>
        /// Reading this on an entity queried without including ProductCategory throws
        /// InvalidOperationException. The backing field name follows EF Core's convention, so EF
        /// can fill the field directly without calling the throwing getter.
        /// </summary>
        public ProductCategory ProductCategory
        {
            get => _productCategory ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: ProductCategory");
            set => _productCategory = value;
        }
        public MasterAccessory MasterAccessory
        {
            get => _masterAccessory ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: MasterAccessory");
            set => _masterAccessory = value;
        }
    }
}
