/*
 * Maps one denomination row of a session cash-up: which Denomination, an optional count, the
 * iteration it belongs to and a required decimal value, linked to its SessionCashUp by
 * SessionCashUpID.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("CashUpDenominations")]
    [Table("cash_up_denominations", Schema = "main")]
    public class CashUpDenomination
    {
        private Denomination _denomination;
        private SessionCashUp _sessionCashUp;

        [Key]
        [Column("cash_up_denomination_id")]
        public long CashUpDenominationID { get; set; }

        [Required]
        [Column("denomination_id")]
        public int DenominationID { get; set; }

        /// <summary>
        /// Nullable, so a row may carry no count even though Value is required.
        /// </summary>
        [Column("denomination_count")]
        public int? DenominationCount { get; set; }

        /// <summary>
        /// Lets several rows for the same session cash-up be told apart by iteration. The class
        /// itself enforces no numbering.
        /// </summary>
        [Required]
        [Column("iteration_id")]
        public int IterationID { get; set; }

        [Required]
        [Column("session_cash_up_id")]
        public long SessionCashUpID { get; set; }

        [Required]
        [Column("value", TypeName = "decimal(18,2)")]
        public decimal Value { get; set; }

        public Denomination Denomination
        {
            get => _denomination;
            set => _denomination = value;
        }

        public SessionCashUp SessionCashUp
        {
            get => _sessionCashUp;
            set => _sessionCashUp = value;
        }
    }
}
