/*
 * Maps the main.suppliers table to an Entity Framework Core entity with an OData entity set,
 * holding a supplier's code, name, addresses, contact, tax and company details. Unlike
 * StoreDetail, the supplier and company kinds are enums stored in named database types. The street
 * and postal cities are reachable both as ids and as City navigations backed by private fields,
 * and daily product statistics, stock items and stock receipts hang off each supplier as
 * collections.
 */
using Microsoft.EntityFrameworkCore;
using VelroLin.Odata.Attributes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[OdataEntitySet("Suppliers")]
[Table("suppliers", Schema = "main")]
public class Supplier
{
    [Key]
    [Column("supplier_id")]
    public long SupplierID { get; set; }

    /// <summary>
    /// At most 6 characters to match varchar(6): a 7-character code fails [MaxLength], and null or
    /// empty fails [Required].
    /// </summary>
    [Required]
    [MaxLength(6)]
    [Column("supplier_code", TypeName = "varchar(6)")]
    public string SupplierCode { get; set; }

    [Required]
    [MaxLength(100)]
    [Column("name", TypeName = "varchar(100)")]
    public string Name { get; set; }

    [MaxLength(150)]
    [Column("address_line_1", TypeName = "varchar(150)")]
    public string? AddressLine1 { get; set; }

    [MaxLength(150)]
    [Column("address_line_2", TypeName = "varchar(150)")]
    public string? AddressLine2 { get; set; }

    [MaxLength(50)]
    [Column("suburb", TypeName = "varchar(50)")]
    public string? Suburb { get; set; }

    [MaxLength(10)]
    [Column("post_code", TypeName = "varchar(10)")]
    public string? PostCode { get; set; }

    /// <summary>
    /// CityID and PostalCityID are the City and PostalCity navigation names plus ID, the name
    /// pattern EF Core uses to pick foreign keys by convention.
    /// </summary>
    [Column("city_id")]
    public long? CityID { get; set; }

    [MaxLength(150)]
    [Column("postal_address_1", TypeName = "varchar(150)")]
    public string? PostalAddress1 { get; set; }

    [MaxLength(150)]
    [Column("postal_address_2", TypeName = "varchar(150)")]
    public string? PostalAddress2 { get; set; }

    [MaxLength(50)]
    [Column("postal_suburb", TypeName = "varchar(50)")]
    public string? PostalSuburb { get; set; }

    [MaxLength(10)]
    [Column("postal_post_code", TypeName = "varchar(10)")]
    public string? PostalPostCode { get; set; }

    [Column("postal_city_id")]
    public long? PostalCityID { get; set; }

    [MaxLength(50)]
    [Column("telephone", TypeName = "varchar(50)")]
    public string? Telephone { get; set; }

    [MaxLength(50)]
    [Column("cell_number", TypeName = "varchar(50)")]
    public string? CellNumber { get; set; }

    [MaxLength(150)]
    [Column("email_address", TypeName = "varchar(150)")]
    public string? EmailAddress { get; set; }

    [MaxLength(50)]
    [Column("primary_contact", TypeName = "varchar(50)")]
    public string? PrimaryContact { get; set; }

    [MaxLength(250)]
    [Column("terms", TypeName = "varchar(250)")]
    public string? Terms { get; set; }

    [MaxLength(25)]
    [Column("vat_number", TypeName = "varchar(25)")]
    public string? VatNumber { get; set; }

    /// <summary>
    /// Stored in database type supplier_type; [Required] on a non-nullable enum never fails, so an
    /// unset value is the enum's value 0.
    /// </summary>
    [Required]
    [Column("supplier_type_id", TypeName = "supplier_type")]
    public SupplierType SupplierTypeID { get; set; }

    [MaxLength(25)]
    [Column("reg_number", TypeName = "varchar(25)")]
    public string? RegNumber { get; set; }

    [Required]
    [Column("company_type_id", TypeName = "company_type")]
    public CompanyType CompanyTypeID { get; set; }

    [MaxLength(50)]
    [Column("tv_licence_no", TypeName = "varchar(50)")]
    public string TVLicenceNo { get; set; }

    [Column("hq_supplier_id")]
    public long? HQSupplierID { get; set; }

    [MaxLength(50)]
    [Column("fax_number", TypeName = "varchar(50)")]
    public string FaxNumber { get; set; }

    [Column("store_id")]
    public long? StoreID { get; set; }

    [Column("isvat")]
    public bool? IsVat { get; set; }

    [Column("use_catalogue")]
    public bool? UseCatalogue { get; set; }

    [MaxLength(50)]
    [Column("hq_supplier_description", TypeName = "varchar(50)")]
    public string? HQSupplierDescription { get; set; }

    [Column("procurement_partner_id")]
    public int? ProcurementPartnerId { get; set; }

    /// <summary>
    /// The City property only reads and writes this field, so a new Supplier has City null until it
    /// is assigned or loaded.
    /// </summary>
    private City _city;

    public City City
    {
        get { return _city; }
        set { _city = value; }
    }

    private City _postalCity;

    public City PostalCity
    {
        get { return _postalCity; }
        set { _postalCity = value; }
    }

    /// <summary>
    /// Each collection starts as an empty HashSet, so items can be added to a new Supplier without
    /// a null check, and adding the same object twice keeps one entry; the setters still allow
    /// replacing the set.
    /// </summary>
    public virtual ICollection<DailyProductStatistics> TradingDays { get; set; } = new HashSet<DailyProductStatistics>();

    public virtual ICollection<StockItem> StockItems { get; set; } = new HashSet<StockItem>();

    public virtual ICollection<StockReceipt> StockReceipts { get; set; } = new HashSet<StockReceipt>();

}
