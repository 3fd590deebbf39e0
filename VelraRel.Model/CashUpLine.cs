/*
 * Maps one counted amount for a CashUpCategory within a SessionCashUp. It stores the amount the
 * user entered beside a system amount and a variance, plus the iteration and store the row belongs
 * to.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    /// <summary>
    /// Any money type/currency counted that is not cash.
    /// </summary>
    [OdataEntitySet("CashUpLines")]
    [Table("cash_up_lines", Schema = "main")]
    public class CashUpLine
    {
        private CashUpCategory _cashUpCategory;
        private SessionCashUp _sessionCashUp;

        [Key]
        [Column("cash_up_line_id")]
        public long CashUpLineID { get; set; }

        [Required]
        [Column("cash_up_category_id")]
        public long CashUpCategoryID { get; set; }

        /// <summary>
        /// UserAmount, SystemAmount and Variance all use decimal(18,2), which allows up to 16
        /// digits before the point and 2 after.
        /// </summary>
        [Required]
        [Column("user_amount", TypeName = "decimal(18,2)")]
        public decimal UserAmount { get; set; }

        [Required]
        [Column("system_amount", TypeName = "decimal(18,2)")]
        public decimal SystemAmount { get; set; }

        /// <summary>
        /// Stored as given and not derived from the two amounts in this class. If never set, it is
        /// saved as 0 even without Required.
        /// </summary>
        [Column("Variance", TypeName = "decimal(18,2)")]
        public decimal Variance { get; set; }

        [Required]
        [Column("session_cash_up_id")]
        public long SessionCashUpID { get; set; }

        [Required]
        [Column("iteration")]
        public int Iteration { get; set; }

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        public CashUpCategory CashUpCategory
        {
            get => _cashUpCategory;
            set => _cashUpCategory = value;
        }

        public SessionCashUp SessionCashUp
        {
            get => _sessionCashUp;
            set => _sessionCashUp = value;
        }
    }
}
