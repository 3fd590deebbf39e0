/*
 * Maps one breakdown line of a loan payment in main.loan_payment_details, holding a payment type,
 * the amount, the amount excluding VAT and the VAT. It links back to its payment through the int
 * LoanPaymentId alone, with no navigation property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("LoanPaymentDetails")]
    [Table("loan_payment_details", Schema = "main")]
    public class LoanPaymentDetail
    {
        [Key]
        [Column("loan_payment_detail_id")]
        public int LoanPaymentDetailId { get; set; }

        [Column("loan_payment_id")]
        public int LoanPaymentId { get; set; }

        [Column("loan_payment_type_id", TypeName = "loan_payment_type")]
        public LoanPaymentType LoanPaymentTypeId { get; set; }

        [Column("amount", TypeName = "decimal(18,2)")]
        public decimal Amount { get; set; }

        [Column("excl_amount", TypeName = "decimal(18,2)")]
        public decimal ExclAmount { get; set; }

        [Column("vat", TypeName = "decimal(18,2)")]
        public decimal Vat { get; set; }
    }
}
