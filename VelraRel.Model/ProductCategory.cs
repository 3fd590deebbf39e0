/*
 * Maps a row of main.product_categories as a self-referencing tree. ParentID points at another
 * category, ProductCategoryParent holds that parent, and ProductCategories holds its children. Two
 * separate relationships with CategoryBuyConfig are kept apart by InverseProperty. The parent and
 * warranty-period getters return null when they were not loaded, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("ProductCategories")]
[Table("product_categories", Schema="main")]
public class ProductCategory
{
    /// <summary>
    /// The constructor sets only Description. The key and other required values, such as
    /// CategoryLevelID and Active, keep their defaults until they are assigned.
    /// </summary>
    public ProductCategory(string description)
    {
       Description = description;
    }


    private ProductCategory _parentCategory;
    private WarrantyPeriod _warrantyPeriod;

    [Required()][Key()]
    [Column("product_category_id")]
    public long ProductCategoryID { get; set; }

    [Required()]
    [MaxLength(50)]
    [Column("description", TypeName="varchar(50)")]
    public string Description { get; set; }

    /// <summary>
    /// ForeignKey names the ProductCategoryParent navigation, so this column is the link to the
    /// parent row. Null means the category has no parent.
    /// </summary>
    [Column("parent_id")][ForeignKey("ProductCategoryParent")]
    public long? ParentID { get; set; }

    /// <summary>
    /// Stored in a database column of type category_level and read back as the CategoryLevel enum.
    /// </summary>
    [Required()]
    [Column("category_level_id", TypeName="category_level")]
    public CategoryLevel CategoryLevelID { get; set; }

    [Column("tv_licence_required")]
    public bool? TVLicenceRequired { get; set; }

    [MaxLength(300)]
    [Column("warranty_message", TypeName="varchar(300)")]
    public string WarrantyMessage { get; set; }

    [Column("default_warrant_period_id")][ForeignKey("WarrantyPeriod")]
    public long? DefaultWarrantPeriodID { get; set; }

    [Column("quarintine_period")]
    public int? QuarintinePeriod { get; set; }

    [Column("validate_serial_number")]
    public bool? ValidateSerialNumber { get; set; }

    [Column("testing_required")]
    public bool? TestingRequired { get; set; }

    [Column("hq_manage")]
    public bool? HQManage { get; set; }

    [Column("master_category_id")]
    public long? MasterCategoryID { get; set; }

    [Required()]
    [Column("active")]
    public bool Active { get; set; }

    [Column("issecondhand")]
    public bool? IsSecondHand { get; set; }

    [Required()]
    [Column("essential")]
    public bool Essential { get; set; }

    public virtual ICollection<BuyshopTransLine> BuyshopTransLines { get; set; } = new HashSet<BuyshopTransLine>();

    /// <summary>
    /// InverseProperty pairs this set with CategoryBuyConfig.ProductCategory and the next set with
    /// CategoryBuyConfig.DivisionCategory. Without them the two links between the same pair of
    /// types could not be told apart.
    /// </summary>
    [InverseProperty("ProductCategory")]
    public virtual ICollection<CategoryBuyConfig> CategoryBuyConfigs { get; set; } = new HashSet<CategoryBuyConfig>();

    [InverseProperty("DivisionCategory")]
    public virtual ICollection<CategoryBuyConfig> DivisionBuyConfigs { get; set; } = new HashSet<CategoryBuyConfig>();

    public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

    [InverseProperty("ProductCategoryParent")]
    public virtual ICollection<ProductCategory> ProductCategories { get; set; } = new HashSet<ProductCategory>();

    public ProductCategory ProductCategoryParent { 
        get  =>  _parentCategory;
        set =>  _parentCategory =value; 

    }

    public WarrantyPeriod WarrantyPeriod { 
        get  =>  _warrantyPeriod;
        set =>  _warrantyPeriod =value; 

    }
}
