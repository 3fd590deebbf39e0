/*
 * Maps one markdown rank rule to main.stock_age_mark_down_ranks: a stock-age range, a price-age
 * range, a threshold percentage, the ranks used above and below that threshold, and a required
 * description.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("StockAgeMarkdownRanks")]
    [Table("stock_age_mark_down_ranks", Schema = "main")]
    public class StockAgeMarkdownRanks
    {
        /// <summary>
        /// The description has to be given at construction because no parameterless constructor is
        /// declared, while every numeric bound starts at zero.
        /// </summary>
        public StockAgeMarkdownRanks(string description)
        {
            Description = description;
        }

        [Key]
        [Column("stock_age_mark_down_ranks_id")]
        public long StockAgeMarkdownRanksId { get; set; }
        [Required]
        [Column("stockage_from")]
        public int StockAgeFrom { get; set; }
        [Required]
        [Column("stockage_to")]
        public int StockAgeTo { get; set; }
        [Required]
        [Column("price_age_from")]
        public int PriceAgeFrom { get; set; }
        [Required]
        [Column("price_age_to")]
        public int PriceAgeTo { get; set; }
        /// <summary>
        /// Stored as a plain decimal, with no fixed precision given in the column attribute.
        /// </summary>
        [Required]
        [Column("threshold_percentage")]
        public decimal ThresholdPercentage { get; set; }
        [Required]
        [Column("threshold_above_rank")]
        public int ThresholdAboveRank { get; set; }
        [Required]
        [Column("threshold_below_rank")]
        public int ThresholdBelowRank { get; set; }
        [Required]
        [MaxLength(300)]
        [Column("description", TypeName = "varchar(300)")]
        public string Description { get; set; }
    }
}
