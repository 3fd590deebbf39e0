/*
 * Maps one row of the main.store_details table to an Entity Framework Core entity published under
 * an OData entity set. A row holds a store's registration and licence numbers, street and postal
 * addresses, contact and banking details, and trading settings. Each property binds to a
 * snake_case column through [Column], and each [MaxLength] matches the varchar size in its
 * TypeName, so the model metadata and the column agree. Related records appear only as raw ids,
 * for city, user, store and account type, with no navigation properties.
 */
using Microsoft.EntityFrameworkCore;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

/// <summary>
/// store details
/// </summary>
[OdataEntitySet("StoreDetails")]
[Table("store_details", Schema = "main")]
public class StoreDetail
{
    [Key]
    [Column("store_detail_id")]
    public long StoreDetailID { get; set; }

    [MaxLength(50)]
    [Column("agreement_number", TypeName = "varchar(50)")]
    public string? AgreementNumber { get; set; }

    [MaxLength(50)]
    [Column("franchisee_number", TypeName = "varchar(50)")]
    public string? FranchiseeNumber { get; set; }

    /// <summary>
    /// Owner, TradingEntitiyName, Address1 and the two TV licence numbers are [Required] and
    /// non-nullable, so a null or empty value fails validation. The other strings here are nullable
    /// apart from NCCRefNo and SafeThresholdRecipients, which are non-nullable but have no
    /// [Required].
    /// </summary>
    [Required]
    [MaxLength(100)]
    [Column("owner", TypeName = "varchar(100)")]
    public string Owner { get; set; }

    [Required]
    [MaxLength(100)]
    [Column("trading_entitiy_name", TypeName = "varchar(100)")]
    public string TradingEntitiyName { get; set; }

    /// <summary>
    /// Held as a plain int with no enum type or TypeName, unlike Supplier's CompanyType; [Required]
    /// on a non-nullable int never fails, so 0 passes validation.
    /// </summary>
    [Required]
    [Column("company_type_id")]
    public int CompanyTypeID { get; set; }

    [MaxLength(100)]
    [Column("trading_as_name", TypeName = "varchar(100)")]
    public string? TradingAsName { get; set; }

    [MaxLength(50)]
    [Column("reg_number", TypeName = "varchar(50)")]
    public string? RegNumber { get; set; }

    [MaxLength(50)]
    [Column("licence_number", TypeName = "varchar(50)")]
    public string? LicenceNumber { get; set; }

    [MaxLength(50)]
    [Column("sabc_ref_no", TypeName = "varchar(50)")]
    public string? SABCRefNo { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("tv_display_licence_no", TypeName = "varchar(50)")]
    public string TVDisplayLicenceNo { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("tv_dealers_licence_no", TypeName = "varchar(50)")]
    public string TVDealersLicenceNo { get; set; }

    [MaxLength(50)]
    [Column("vat_number", TypeName = "varchar(50)")]
    public string? VatNumber { get; set; }

    [Required]
    [MaxLength(150)]
    [Column("address_1", TypeName = "varchar(150)")]
    public string Address1 { get; set; }

    [MaxLength(150)]
    [Column("address_2", TypeName = "varchar(150)")]
    public string? Address2 { get; set; }

    [MaxLength(50)]
    [Column("suburb", TypeName = "varchar(50)")]
    public string? Suburb { get; set; }

    /// <summary>
    /// CityID and PostalCityID let a store keep separate physical and postal cities; no City
    /// navigation is declared, so only the ids are available from this entity.
    /// </summary>
    [Column("city_id")]
    public long? CityID { get; set; }

    [MaxLength(10)]
    [Column("post_code", TypeName = "varchar(10)")]
    public string? PostCode { get; set; }

    [MaxLength(150)]
    [Column("postal_address_1", TypeName = "varchar(150)")]
    public string? PostalAddress1 { get; set; }

    [MaxLength(150)]
    [Column("postal_address_2", TypeName = "varchar(150)")]
    public string? PostalAddress2 { get; set; }

    [MaxLength(50)]
    [Column("postal_suburb", TypeName = "varchar(50)")]
    public string? PostalSuburb { get; set; }

    [Column("postal_city_id")]
    public long? PostalCityID { get; set; }

    [MaxLength(10)]
    [Column("postal_post_code", TypeName = "varchar(10)")]
    public string? PostalPostCode { get; set; }

    [MaxLength(50)]
    [Column("primary_contact", TypeName = "varchar(50)")]
    public string? PrimaryContact { get; set; }

    [MaxLength(50)]
    [Column("telephone_number", TypeName = "varchar(50)")]
    public string? TelephoneNumber { get; set; }

    [MaxLength(50)]
    [Column("fax_number", TypeName = "varchar(50)")]
    public string? FaxNumber { get; set; }

    [Required]
    [Column("application_user_id")]
    public long ApplicationUserId { get; set; }

    [MaxLength(100)]
    [Column("bank", TypeName = "varchar(100)")]
    public string? Bank { get; set; }

    [MaxLength(50)]
    [Column("branch", TypeName = "varchar(50)")]
    public string? Branch { get; set; }

    [MaxLength(20)]
    [Column("branch_code", TypeName = "varchar(20)")]
    public string? BranchCode { get; set; }

    [MaxLength(50)]
    [Column("account_number", TypeName = "varchar(50)")]
    public string? AccountNumber { get; set; }

    [Column("account_type_id")]
    public int? AccountTypeID { get; set; }

    [MaxLength(50)]
    [Column("bank_telephone", TypeName = "varchar(50)")]
    public string? BankTelephone { get; set; }

    [MaxLength(50)]
    [Column("bank_faxnumber", TypeName = "varchar(50)")]
    public string? BankFaxNumber { get; set; }

    [MaxLength(150)]
    [Column("email_address", TypeName = "varchar(150)")]
    public string? EmailAddress { get; set; }

    /// <summary>
    /// Nullable flags such as this one and the two trading-day flags have three states, so null
    /// means no value was stored and is distinct from false.
    /// </summary>
    [Column("forcebuyshopprocess")]
    public bool? ForceBuyShopProcess { get; set; }

    [Column("store_id")]
    public long? StoreID { get; set; }

    [Column("trade_on_sunday")]
    public bool? TradeOnSunday { get; set; }

    [Column("trade_on_public_hol")]
    public bool? TradeOnPublicHol { get; set; }

    [MaxLength(50)]
    [Column("ncc_ref_no", TypeName = "varchar(50)")]
    public string NCCRefNo { get; set; }

    /// <summary>
    /// Mapped to a column of database type re_order_cycle_type rather than a number column; null
    /// leaves the cycle unset.
    /// </summary>
    [Column("reorder_cycle_type_id", TypeName = "re_order_cycle_type")]
    public ReOrderCycleType? ReOrderCycleTypeID { get; set; }

    /// <summary>
    /// No TypeName is set here, unlike the fixed decimal(18,2) amount columns in Tender.
    /// </summary>
    [Column("safe_threshold")]
    public decimal? SafeThreshold { get; set; }

    /// <summary>
    /// Holds the recipients as one string of at most 200 characters; a longer value does not fit
    /// the varchar(200) column.
    /// </summary>
    [MaxLength(200)]
    [Column("safe_threshold_recipients", TypeName = "varchar(200)")]
    public string SafeThresholdRecipients { get; set; }
}
