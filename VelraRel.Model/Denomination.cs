/*
 * Maps a cash denomination to denominations in schema main, with its text and value, and lists the
 * cash-up rows that use it.
 */
using System.Collections.Generic;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace VelraRel.Model;

[OdataEntitySet("Denominations")]
[Table("denominations", Schema = "main")]
public class Denomination
{
    [Key]
    [Column("denomination_id")]
    public int DenominationID { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("description", TypeName = "varchar(50)")]
    public string Description { get; set; }

    /// <summary>
    /// Nullable, so a denomination may exist without a value; stored with two decimal places.
    /// </summary>
    [Column("single_value", TypeName = "decimal(18,2)")]
    public decimal? SingleValue { get; set; }

    #region Collections

    public ICollection<CashUpDenomination> CashUpDenominations { get; set; } = new List<CashUpDenomination>();

    #endregion
}
