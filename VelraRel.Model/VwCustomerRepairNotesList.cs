/*
 * Describes one row of a customer repair note listing, combining the note's number and date with
 * the customer, stock item, fault description, accessories, repair type and status, the creating
 * user, the linked goods return and the trading day. Ids sit next to their display text, such as
 * CustomerId beside CustomerName and ApplicationUserId beside ApplicationUser.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



namespace VelraRel.Model
{
    [NotMapped]
    public class VwCustomerRepairNotesList
    {
        [Key]
        [Column("customer_repair_note_id")]
        public long CustomerRepairNoteId { get; set; }

        [Column("created")]
        public DateTimeOffset Created { get; set; }

        [Column("note_number")]
        public string NoteNumber { get; set; }

        [Column("customer_id")]
        public long CustomerId { get; set; }

        /// <summary>
        /// Reads the column named customer; the property name does not have to match it.
        /// </summary>
        [Column("customer")]
        public string CustomerName { get; set; }

        [Column("stock_item_id")]
        public long StockItemId { get; set; }

        [Column("stock_code")]
        public string StockCode { get; set; }

        [Column("original_fault_description")]
        public string OriginalFaultDescription { get; set; }

        [Column("accessories")]
        public string Accessories { get; set; }

        /// <summary>
        /// Both enum columns use database types named after them, repair_type and repair_status.
        /// </summary>
        [Column("repair_type", TypeName = "repair_type")]
        public RepairType RepairType { get; set; }

        [Column("repair_status", TypeName = "repair_status")]
        public RepairStatus RepairStatus { get; set; }

        [Column("application_user_id")]
        public long ApplicationUserId { get; set; }

        /// <summary>
        /// Holds text from the application_user column, not an ApplicationUser entity.
        /// </summary>
        [Column("application_user")]
        public string ApplicationUser { get; set; }

        [Column("serial_number")]
        public string SerialNumber { get; set; }

        [Column("goods_return_id")]
        public long GoodsReturnId {get; set;}

        [Column("goods_return_note_number")]
        public string GoodsReturnNoteNumber { get; set; }

        [Column("trading_day_id")]
        public long TradingDayId { get; set; }

        [Column("trading_date")]
        public DateOnly TradingDate { get; set; }
    }
}
