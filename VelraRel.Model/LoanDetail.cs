/*
 * Maps one ledger entry of main.loan_details for a buyshop transaction. Each entry holds an entry
 * type and timestamp, the amount, the balance owing and deferred balance, a calendar transaction
 * date and optional comments. A ForeignKey attribute ties Buyshop_Transaction_Id to the
 * BuyshopTransaction reference, which stays null unless loaded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using NpgsqlTypes;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("LoanDetails")]
    [Table("loan_details", Schema = "main")]
    public class LoanDetail
    {
        [Key]
        [Column("loan_detail_id")]
        public long LoandDetailId { get; set; }

        [Column("buyshop_transaction_id")]
        [ForeignKey("BuyshopTransaction")]
        public long Buyshop_Transaction_Id { get; set; }

        [Column("entry_type_id", TypeName ="loan_detail_entry_type")]
        public LoanDetailEntryType EntryTypeId { get; set; }

        [Column("entry_date_time")]
        public DateTimeOffset EntryDateTime { get; set; }

        [Column("deferred_balance", TypeName = "decimal(18,2)")]
        public decimal deferredBalance { get; set; }

        [Column("balance_owing", TypeName = "decimal(18,2)")]
        public decimal BalanceOwing { get; set; }

        [Column("amount", TypeName = "decimal(18,2)")]
        public decimal Amount { get; set; }

        [MaxLength(350)]
        [Column("comments", TypeName ="varchar(350)")]
        public string? Comments { get; set; }

        /// <summary>
        /// DateOnly keeps the calendar day alone, while EntryDateTime keeps the full time with its
        /// offset.
        /// </summary>
        [Column("transaction_date")]
        public DateOnly TransactionDate { get; set; }

        private BuyshopTransaction _buyshopTransaction;
        public BuyshopTransaction BuyshopTransaction
        {
            get => _buyshopTransaction;
            set => _buyshopTransaction = value;
        }

    }
}
