/*
 * Maps a trading week in main.trading_weeks with a required start date, end date and week number,
 * and lists the sales product summaries recorded against it. The class does not check that
 * WeekStart comes before WeekEnd or that WeekNo fits those dates.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("TradingWeeks")]
    [Table("trading_weeks", Schema = "main")]

    public class TradingWeek
    {

        [Key]
        [Column("trading_week_id")]
        public long TradingWeekID { get; set; }

        [Required]
        [Column("week_start")]
        public DateOnly WeekStart { get; set; }

        [Required]
        [Column("week_end")]
        public DateOnly WeekEnd { get; set; }

        [Required]
        [Column("week_no")]
        public int WeekNo { get; set; }

        public virtual ICollection<SalesProductSummary> SalesProductSummaries { get; set; } = new HashSet<SalesProductSummary>();

    }
}
