/*
 * Describes one row of a cash transfer listing, naming the source and target sessions and the
 * authoriser as text and carrying the transfer amount; like the other listing classes it is marked
 * [NotMapped].
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



namespace VelraRel.Model
{
    [NotMapped]
    public class VwCashTransferList
    {
        /// <summary>
        /// AutoGenerateField = false asks UI generators that read data annotations not to show the
        /// key as a field.
        /// </summary>
        [Key]
        [Display(AutoGenerateField = false)]
        [Column("cash_transfer_id")]

        public long CashTransferId { get; set; }

        [Column("transaction_date")]
        public DateTimeOffset TransactionDate { get; set; }

        [Column("transfer_note_no")]
        public string? TransferNoteNo { get; set; }


        [Column("from_session")]
        public string FromSession { get; set; }

        [Column("to_session")]
        public string ToSession { get; set; }

        [Column("authoriser")]
        public string Authoriser { get; set; }

        [Column("trading_date")]
        public DateTime TradingDate { get; set; }

        [Column("ref_no")]
        public string? RefNo { get; set; }


        [Column("amount", TypeName = "Decimal(18,2)")]
        public decimal Amount { get; set; }
    }
}
