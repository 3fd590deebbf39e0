/*
 * Maps a trading control row in main.trading_controls; every column besides the key is nullable,
 * so a row may carry any mix of type, value, month, year, alert settings, limit flag and store.
 * Value is text of up to 50 characters rather than a number, and the two enum properties use
 * database types named trading_control_type and trading_control_alert_type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{

    [OdataEntitySet("TradingControls")]
    [Table("trading_controls", Schema = "main")]

    public class TradingControl
    {

        [Key]
        [Column("trading_control_id")]
        public long TradingControlID { get; set; }

        [Column("trading_control_type_id", TypeName = "trading_control_type")]
        public TradingControlType? TradingControlTypeID { get; set; }

        [MaxLength(50)]
        [Column("value", TypeName = "varchar(50)")]
        public string? Value { get; set; }

        [Column("month")]
        public int? Month { get; set; }

        [Column("year")]
        public int? Year { get; set; }

        [Column("trading_control_alert_type_id", TypeName = "trading_control_alert_type")]
        public TradingControlAlertType? TradingControlAlertTypeID { get; set; }

        [MaxLength(50)]
        [Column("alert_no", TypeName = "varchar(50)")]
        public string? AlertNo { get; set; }

        [Column("is_limit")]
        public bool? IsLimit { get; set; }

        [Column("store_id")]
        public long? StoreID { get; set; }

    }
}
