/*
 * Maps a payout supplier in main.payout_suppliers as an int key and a required description of at
 * most 70 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("PayoutSuppliers")]
    [Table("payout_suppliers", Schema = "main")]
    public class PayoutSupplier
    {
        [Key]
        [Column("payout_supplier_id")]
        public int PayoutSupplierID { get; set; }

        [Required]
        [MaxLength(70)]
        [Column("description", TypeName = "varchar(70)")]
        public string Description { get; set; }

    }
}
