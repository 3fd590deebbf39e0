/*
 * Maps one row of main.instantexchangelogs through EF Core data annotations, recording the old and
 * new serial of an exchange together with optional links to a goods return, a sales transaction,
 * one of its lines and the authorizing user. The scalar key columns can be read on their own. Each
 * reference property throws InvalidOperationException when its field was never set, so a query
 * must include the related row before that property is read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.AspNetCore.Identity;
using NpgsqlTypes;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("InstantExchangeLogs")]
    [Table("instantexchangelogs", Schema = "main")]
    public class InstantExchangeLog
    {
        [Key]
        [Column("instant_exchange_log_id")]
        public long InstantExchangeLogId { get; set; }

        /// <summary>
        /// Nullable, so a log may have no goods return; GoodsReturn then still throws even after an
        /// include, so test this key before reading the reference.
        /// </summary>
        [Column("goods_return_id")]
        public Nullable<long> GoodsReturnId { get; set; }

        [Column("sales_transaction_id")]
        public Nullable<long> SalesTransactionId { get; set; }

        [Column("created")]
        public Nullable<DateTimeOffset> Created { get; set; }

        /// <summary>
        /// MaxLength(50) matches the varchar(50) column, so validation rejects a serial the column
        /// could not hold.
        /// </summary>
        [MaxLength(50)]
        [Column("oldserial", TypeName = "varchar(50)")]
        public string OldSerial { get; set; }

        [MaxLength(50)]
        [Column("newserial", TypeName = "varchar(50)")]
        public string NewSerial { get; set; }

        [Column("sales_transaction_line_id")]
        public Nullable<long> SalesTransactionLineId { get; set; }

        /// <summary>
        /// The attribute names the ApplicationUser property below as the navigation this key fills,
        /// although that property's field is called _authorizer.
        /// </summary>
        [ForeignKey("ApplicationUser")]
        [Column("authorizer_id")]
        public Nullable<long> AuthorizerId { get; set; }

        private GoodsReturn _goodsReturn;
        public GoodsReturn GoodsReturn
        {
            // Throwing instead of returning null makes a missing include fail at the read, not
            // later as a null reference somewhere else.
            get => _goodsReturn ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: GoodsReturn");
            set => _goodsReturn = value;
        }

        private SalesTransaction _salesTransaction;
        public SalesTransaction SalesTransaction
        {
            get => _salesTransaction ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: SalesTransaction");
            set => _salesTransaction = value;
        }

        private SalesTransactionLine _salesTransactionLine;
        public SalesTransactionLine SalesTransactionLine
        {
            get => _salesTransactionLine ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: SalesTransactionLine");
            set => _salesTransactionLine = value;
        }

        
        private ApplicationUser _authorizer;

        public ApplicationUser ApplicationUser
        {
            get => _authorizer ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: ApplicationUser");
            set => _authorizer = value;
        }
    }
}
