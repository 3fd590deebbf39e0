/*
 * Maps one categorised amount of a cash disbursement to main.cash_disbursement_details, with each
 * row belonging to exactly one CashDisbursement and one DisbursementCategory.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("CashDisbursementDetails")]
[Table("cash_disbursement_details", Schema = "main")]
public class CashDisbursementDetail
{
    [Key]
    [Column("cash_disbursement_detail_id")]
    public long CashDisbursementDetailID { get; set; }
    [Required]
    [Column("cash_disbursement_id")]
    public long CashDisbursementID { get; set; }
    private CashDisbursement _cashDisbursement;
    public CashDisbursement CashDisbursement
    {
        get => _cashDisbursement;
        set => _cashDisbursement = value;
    }
    [Required]
    [Column("disbursement_category_id")]
    public int DisbursementCategoryID { get; set; }
    private DisbursementCategory _disbursementCategory;
    public DisbursementCategory DisbursementCategory
    {
        get => _disbursementCategory;
        set => _disbursementCategory = value;
    }
    /// <summary>
    /// Amount and Vat are both nullable, so a detail row can exist without either value; VatExempt
    /// is a separate required flag, and nothing in this class links it to Vat.
    /// </summary>
    [Column("amount", TypeName = "decimal(18,2)")]
    public decimal? Amount { get; set; }
    [Required]
    [Column("vat_exempt")]
    public bool VatExempt { get; set; }
    [Column("vat", TypeName = "decimal(18,2)")]
    public decimal? Vat { get; set; }
}
