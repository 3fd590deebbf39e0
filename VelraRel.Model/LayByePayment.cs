/*
 * Maps one payment against a lay-bye in main.lay_bye_payments, with its date, amount, optional
 * cashier session and refunded flag. LayBye and CashierSession are field-backed references that
 * stay null unless loaded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using NpgsqlTypes;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("LayByePayments")]
    [Table("lay_bye_payments", Schema = "main")]
    public class LayByePayment
    {
        [Key]
        [Column("lay_bye_payment_id")]
        public long LayByePaymentID { get; set; }

        [Required]
        [Column("date_paid")]
        public DateTimeOffset DatePaid { get; set; }

        [Required]
        [Column("amount_paid", TypeName = "decimal(18,2)")]
        public decimal AmountPaid { get; set; }

        [Column("cashier_session_id")]
        public Nullable <long> CashierSessionID { get; set; }

        [Required]
        [Column("lay_bye_id")]
        public long LayByeID { get; set; }

        /// <summary>
        /// A nullable bool can be true, false or null, so code that looks for refunded payments
        /// must decide how to treat null as well as false.
        /// </summary>
        [Column("refunded")]
        public Nullable<bool> Refunded { get; set; }

        private LayBye _layBye;
        public LayBye LayBye
        {
            get => _layBye;
            set => _layBye = value;
        }

        private CashierSession _cashierSession;
        public CashierSession CashierSession
        {
            get => _cashierSession;
            set => _cashierSession = value;
        }

    }
}
