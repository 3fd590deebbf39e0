/*
 * Maps one transfer of money from one cashier session to another onto the main.cash_transfers
 * table through EF Core data annotations. The two session ids, the three user ids and the trading
 * day id are scalar foreign keys. Each is paired with a navigation property held in a private
 * field, and CashierSession names the matching collections with InverseProperty so EF can tell the
 * from and to links apart. The navigations are populated only when EF loads them or code assigns
 * them, so the ids are what must be set when saving.
 */
using Microsoft.AspNetCore.Identity;
using VelroLin.Common.Interfaces;
using VelroLin.Odata.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("CashTransfers")]
    [Table("cash_transfers", Schema = "main")]
    public class CashTransfer : ISourceDocument
    {
        private CashierSession _fromSession;
        private CashierSession _toSession;
        private TradingDay _tradingDay;
        private ApplicationUser _senderUser;
        private ApplicationUser _recipientUser;
        private ApplicationUser _authoriserUser;

        [Key]
        [Column("cash_transfer_id")]
        public long CashTransferID { get; set; }

        [Required]
        [Column("transaction_date")]
        public DateTimeOffset TransactionDate { get; set; }

        /// <summary>
        /// ForeignKey names the navigation property, not a column. Renaming CashierSessionFrom or
        /// CashierSessionTo without updating this string and the InverseProperty in CashierSession
        /// leaves EF pointing at a navigation that does not exist.
        /// </summary>
        [ForeignKey("CashierSessionFrom")]
        [Required]
        [Column("from_session")]
        public long FromSession { get; set; }

        [ForeignKey("CashierSessionTo")]
        [Required]
        [Column("to_session")]
        public long ToSession { get; set; }

        [Required]
        [Column("amount", TypeName = "decimal(18,2)")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Nullable, so a transfer can be saved with no sender or receiver user. AuthoriserID, by
        /// contrast, is a non-null long and always holds a value.
        /// </summary>
        [Column("sender_id")]
        [ForeignKey("ApplicationUserSender")]
        public long? SenderID { get; set; }

        [ForeignKey("ApplicationUserReceiver")]
        [Column("receiver_id")]
        public long? ReceiverID { get; set; }

        [Required]
        [MaxLength(25)]
        [Column("transfer_note_no", TypeName = "varchar(25)")]
        public string TransferNoteNo { get; set; }

        [Required]
        [Column("trading_day_id")]
        public long TradingDayID { get; set; }

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        [ForeignKey("ApplicationUserAuthorizer")]
        [Required]
        [Column("authoriser_id")]
        public long AuthoriserID { get; set; }

        [MaxLength(50)]
        [Column("ref_no", TypeName = "varchar(50)")]
        public string RefNo { get; set; }

        [Column("source_document_identifier_id")]
        public Guid SourceDocumentIdentifierId { get; set; }

        public TradingDay TradingDay
        {
            get => _tradingDay;
            set => _tradingDay = value;
        }

        /// <summary>
        /// Starts as an empty set, so entries can be added to a new transfer without a null check.
        /// </summary>
        public virtual ICollection<CashBookLinker> CashBookLinkers { get; set; } = new HashSet<CashBookLinker>();

        public ApplicationUser ApplicationUserSender
        {
            get => _senderUser;
            set => _senderUser = value;
        }

        public ApplicationUser ApplicationUserReceiver
        {
            get => _recipientUser;
            set => _recipientUser = value;
        }

        public ApplicationUser ApplicationUserAuthorizer
        {
            get => _authoriserUser;
            set => _authoriserUser = value;
        }

        public CashierSession CashierSessionFrom
        {
            get => _fromSession;
            set => _fromSession = value;
        }

        public CashierSession CashierSessionTo
        {
            get => _toSession;
            set => _toSession = value;
        }
    }
}
