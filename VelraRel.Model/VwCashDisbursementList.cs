/*
 * Describes one row of a cash disbursement listing: the disbursement key and note number, the
 * cashier session, creating user and authoriser as text, and the supplier, extra info and amount.
 * [NotMapped] keeps the class out of the model by convention, while the Key and Column attributes
 * give the column name each property reads.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



namespace VelraRel.Model
{
    [NotMapped]
    public class VwCashDisbursementList
    {
        [Key]
        [Column("cash_disbursement_id")]
        public long CashDisbursementId { get; set; }


        [Column("transaction_date")]
        public DateTimeOffset TransactionDate { get; set; }

        [Column("disbursement_note_no")]
        public string DisbursementNoteNo { get; set; }


        [Column("cashier_session")]
        public string CashierSession { get; set; }

        [Column("creating_user")]
        public string CreatingUser { get; set; }

        [Column("authoriser")]
        public string Authoriser { get; set; }

        [Column("trading_date")]
        public DateTime TradingDate { get; set; }

        [Column("extra_info")]
        public string ExtraInfo { get; set; }

        [Column("supplier")]
        public string Supplier { get; set; }

        /// <summary>
        /// Declared as Decimal(18,2): up to 18 digits, two of them after the point.
        /// </summary>
        [Column("amount", TypeName = "Decimal(18,2)")]
        public decimal Amount { get; set; }
    }
}
