/*
 * Maps a till point row in the main schema's till_points table, tying it to a store by StoreID and
 * holding optional printer names for A4, till slip and barcode output. Its CashierSessions
 * collection is the inverse side of the cashier sessions that point at this till, and it starts as
 * an empty HashSet.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


using VelroLin.Odata.Attributes;



namespace VelraRel.Model
{
    [OdataEntitySet("TillPoints")]
    [Table("till_points", Schema = "main")]

    public class TillPoint
    {

        [Key]
        [Column("till_point_id")]
        public long TillPointID { get; set; }

        [MaxLength(50)]
        [Column("description", TypeName = "varchar(50)")]
        public string? Description { get; set; }

        /// <summary>
        /// Stored in a column of database type till_type; a new instance holds TillType.Unknown
        /// until it is assigned.
        /// </summary>
        [Column("till_point_type_id", TypeName = "till_type")]
        public TillType TillPointTypeId { get; set; } = TillType.Unknown;

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        [MaxLength(250)]
        [Column("a4_printer", TypeName = "varchar(250)")]
        public string? A4Printer { get; set; }

        [MaxLength(250)]
        [Column("tillslip_printer", TypeName = "varchar(250)")]
        public string? TillSlipPrinter { get; set; }

        [MaxLength(250)]
        [Column("barcode_printer", TypeName = "varchar(250)")]
        public string? BarcodePrinter { get; set; }


        public virtual ICollection<CashierSession> CashierSessions { get; set; } = new HashSet<CashierSession>();

    }
}
