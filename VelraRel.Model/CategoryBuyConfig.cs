/*
 * Maps a set of field-usage flags and labels tied to a division, a product category or both. The
 * flags cover product lookup, make, model, several descriptions and brand filtering. Two optional
 * ProductCategory links, DivisionCategory and ProductCategory, each name their own foreign key
 * through ForeignKey, so EF keeps the two relationships to the same type apart.
 */
using VelroLin.Odata.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("CategoryBuyConfigs")]
    [Table("category_buy_configs", Schema = "main")]
    public class CategoryBuyConfig
    {
        private ProductCategory _division;
        private ProductCategory _category;

        [Key]
        [Column("category_field_label_id")] public long CategoryFieldLabelID { get; set; }

        /// <summary>
        /// Both ids are nullable, so a row may apply to a division, a category, both or neither.
        /// Nothing here enforces which.
        /// </summary>
        [ForeignKey("DivisionCategory")]
        [Column("division_id")]
        public long? DivisionID { get; set; }

        [ForeignKey("ProductCategory")]
        [Column("category_id")]
        public long? CategoryID { get; set; }

        [Required]
        [Column("allow_product_lookup")]
        public bool AllowProductLookup { get; set; }

        [Required]
        [Column("use_make")]
        public bool UseMake { get; set; }

        [Required]
        [Column("use_model")]
        public bool UseModel { get; set; }

        [MaxLength(50)]
        [Column("make_label", TypeName = "varchar(50)")]
        public string MakeLabel { get; set; }

        [MaxLength(50)]
        [Column("product_code_label", TypeName = "varchar(50)")]
        public string ProductCodeLabel { get; set; }

        [Required]
        [Column("use_description")]
        public bool UseDescription { get; set; }

        [Required]
        [Column("use_description_3")]
        public bool UseDescription3 { get; set; }

        [Required]
        [Column("use_description_4")]
        public bool UseDescription4 { get; set; }

        /// <summary>
        /// Only the limit of 10 characters is enforced here; the allowed style values are not
        /// defined in this class.
        /// </summary>
        [MaxLength(10)]
        [Column("description_3_style", TypeName = "varchar(10)")]
        public string Description3Style { get; set; }

        [MaxLength(50)]
        [Column("description_label", TypeName = "varchar(50)")]
        public string DescriptionLabel { get; set; }

        [MaxLength(50)]
        [Column("description_3_label", TypeName = "varchar(50)")]
        public string Description3Label { get; set; }

        [MaxLength(50)]
        [Column("description_4_label", TypeName = "varchar(50)")]
        public string Description4Label { get; set; }

        /// <summary>
        /// Up to 400 characters held as a single string. Any splitting into items happens outside
        /// this class.
        /// </summary>
        [MaxLength(400)]
        [Column("description_3_item_list", TypeName = "varchar(400)")]
        public string Description3ItemList { get; set; }

        /// <summary>
        /// Nullable, unlike the other flags, so it can be true, false or unset.
        /// </summary>
        [Column("filter_brand")]
        public bool? FilterBrand { get; set; }

        public ProductCategory DivisionCategory
        {
            get => _division;
            set => _division = value;
        }

        public ProductCategory ProductCategory
        {
            get => _category;
            set => _category = value;
        }
    }
}
