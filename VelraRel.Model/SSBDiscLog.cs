using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

/// <summary>
/// Records in this table are created for SSB Extension using discount, to represent the original values
/// that will be used for Tax calc and subsequent query to give information to GL calcs
/// </summary>
[OdataEntitySet(EntitySetName: "SSBDiscLogs")]
[Table("ssb_disc_logs", Schema = "main")]
public partial class SSBDiscLog
{
    [Key]
    [Column("ssb_disc_logid")]
    public long SSBDiscLogId { get; set; }


    /// <summary>
    /// Required, unlike the amounts below, which are nullable: a null means no value was stored,
    /// which differs from zero.
    /// </summary>
    [Required()]
    [Column("ssb_id")]
    public long SSBId { get; set; }


    /// <summary>
    /// Each amount is stored as decimal(18,2), so values keep two decimal places.
    /// </summary>
    [Column("initiation_inc_vat", TypeName = "decimal(18,2)")]
    public decimal? InitiationIncVat { get; set; }


    [Column("interest", TypeName = "decimal(18,2)")]
    public decimal? Interest { get; set; }


    [Column("admin_fee_inc_vat", TypeName = "decimal(18,2)")]
    public decimal? AdminFeeIncVat { get; set; }


    [Column("admin_fee_discount", TypeName = "decimal(18,2)")]
    public decimal? AdminFeeDiscount { get; set; }


    [Column("final_admin_fee", TypeName = "decimal(18,2)")]
    public decimal? FinalAdminFee { get; set; }

}
