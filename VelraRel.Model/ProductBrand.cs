/*
 * Maps a row of main.product_brands through data-annotation attributes that fix its column names,
 * types and required fields. Both collections start empty, so a new brand never holds a null list
 * of transaction lines or products.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("ProductBrands")]
[Table("product_brands", Schema="main")]
public class ProductBrand
{
    [Key][Required]
    [Column("product_brand_id")]
    public int ProductBrandID { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("description", TypeName="varchar(50)")]
    public string Description { get; set; }

    [Required]
    [Column("approved")]
    public bool Approved { get; set; }

    [Column("category_filter_id")]
    public long? CategoryFilterID { get; set; }

    [Column("uploaded")]
    public DateOnly? Uploaded { get; set; }

    [Column("master_make_id")]
    public long? MasterMakeID { get; set; }

    [Column("itemmonsterassociationid")]
    public long? ItemMonsterAssociationId { get; set; }

    /// <summary>
    /// This collection is get-only, so the set can be added to or cleared but never replaced with
    /// another collection.
    /// </summary>
    public virtual ICollection<BuyshopTransLine> BuyshopTransLines { get; } = new HashSet<BuyshopTransLine>();

    public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();
}
