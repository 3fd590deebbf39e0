/*
 * Maps a customer record to the customers table in schema main and tags it with the OdataEntitySet
 * name Customers. Scalar properties hold the customer's names, contacts, identity, address and
 * trade details. Each string length appears twice: once as MaxLength for validation and once as
 * the varchar size of the column type. CityId holds the city key, while City exposes the loaded
 * city object through the _city field. The collections hold related rows of other types, such as
 * sales, lay-byes and repair notes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using VelroLin.Common.Attributes;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections;

namespace VelraRel.Model;

[OdataEntitySet("Customers")]
[Table("customers", Schema = "main")]
public class Customer
{
    #region Implicit fields

    /// <summary>
    /// Backing store for City; it is public, so code may read or set it directly, and the property
    /// sees the same value.
    /// </summary>
    public City _city;
    #endregion
    
    public Customer() { }

    [Key]
    public long CustomerId { get; set; }

    /// <summary>
    /// These properties give no Column name, so their column names follow the mapping's naming
    /// convention, unlike the explicit snake_case names in the other entities.
    /// </summary>
    [MaxLength(50)]
    [Column(TypeName = "varchar(50)")]
    public string FirstName { get; set; }

    [MaxLength(50)]
    [Column(TypeName = "varchar(50)")]
    public string MiddleName { get; set; }

    [MaxLength(50)]
    [Column(TypeName = "varchar(50)")]
    public string Surname { get; set; }

    [MaxLength(25)]
    [Column(TypeName = "varchar(25)")]
    public string Telephone { get; set; }

    [MaxLength(25)]
    [Column(TypeName = "varchar(25)")]
    public string CellNumber { get; set; }

    [MaxLength(150)]
    [Column(TypeName = "varchar(150)")]
    public string EmailAddress { get; set; }

    /// <summary>
    /// Stored in a column of database type identity_type; this property and IdNumber both carry the
    /// SouthAfricaId attribute.
    /// </summary>
    [Column(TypeName = "identity_type")]
    [SouthAfricaId]
    public IdentityType CustomerIdentityType { get; set; }

    [SouthAfricaId]
    [MaxLength(50)]
    [Column(TypeName = "varchar(50)")]
    public string IdNumber { get; set; }

    public DateOnly? DateOfBirth { get; set; }

    public DateTimeOffset? Created { get; set; }

    [MaxLength(300)]
    [Column(TypeName = "varchar(300)")]
    public string TVLicenceNo { get; set; }

    [MaxLength(150)]
    [Column(TypeName = "varchar(150)")]
    public string Address1 { get; set; }

    [MaxLength(150)]
    [Column(TypeName = "varchar(150)")]
    public string Address2 { get; set; }

    [MaxLength(50)]
    [Column(TypeName = "varchar(50)")]
    public string Suburb { get; set; }

    [MaxLength(10)]
    [Column(TypeName = "varchar(10)")]
    public string PostalCode { get; set; }

    /// <summary>
    /// Non-nullable, so every customer row must hold a city key, unlike the optional date and
    /// opt-in fields.
    /// </summary>
    public long CityId { get; set; }

    [Column(TypeName = "customer_type")]
    public CustomerType CustomerTradeType { get; set; }

    [Column(TypeName = "gender")]
    public Gender CustomerGender { get; set; }

    /// <summary>
    /// Nullable, so it has three states: true, false, or null when no choice was recorded.
    /// </summary>
    public Boolean? SMSOptOut { get; set; }

    [MaxLength(20)]
    [Column(TypeName = "varchar(20)")]
    public string LoyaltyNumber { get; set; }

    public byte? NewsletterOpt { get; set; }

    public DateTimeOffset? NewsletterOptDate { get; set; }

    [Column(TypeName = "tv_Licence_type")]
    public TvLicenceType CustomerTvLicenceType { get; set; }

    public bool Duplicate { get; set; }

    [MaxLength(15)]
    [Column(TypeName = "varchar(15)")]
    public string CompanyVatNo { get; set; }


    [MaxLength(15)]
    [Column(TypeName = "varchar(15)")]
    public string CompanyRegNo { get; set; }

    public bool IsGoldVendor { get; set; }

    #region Explicit properties

    /// <summary>
    /// Plain pass-through to _city with no load check, so it returns null when the city was not
    /// loaded, unlike the throwing getters in DailyProductStatistics.
    /// </summary>
    public City City
    {
        get => _city;
        set => _city = value;
    }

    #endregion


    #region Collections

    /// <summary>
    /// Each collection starts as an empty HashSet, so a new Customer can take rows without a null
    /// check; virtual lets a derived type override them.
    /// </summary>
    public virtual ICollection<GoodsReturn> GoodsReturns { get; set; } = new HashSet<GoodsReturn>();
    public virtual ICollection<BuyshopTransaction> BuyshopTransactions { get; set; } = new HashSet<BuyshopTransaction>();
    public virtual ICollection<LayBye> LayByes { get; set; } = new HashSet<LayBye>();
    public virtual ICollection<SalesTransaction> SalesTransactions { get; set; } = new HashSet<SalesTransaction>();
   
    public virtual ICollection<SellerAlert> SellerAlerts { get; set; } = new HashSet<SellerAlert>();
    
    public virtual ICollection<SSB> SSBs { get; set; } = new HashSet<SSB>();
    
    public virtual ICollection<SSBReversalLog> SSBReversalLogs { get; set; } = new HashSet<SSBReversalLog>();
    
    public virtual ICollection<SSBTillTransaction> SSBTillTransactions { get; set; } = new HashSet<SSBTillTransaction>();
    public virtual ICollection<LoanPayment> LoanPayments { get; set; } = new HashSet<LoanPayment>();
    
    public virtual ICollection<CustomerRepairNote> CustomerRepairNotes { get; set; } = new HashSet<CustomerRepairNote>();

    
    #endregion
    
}
