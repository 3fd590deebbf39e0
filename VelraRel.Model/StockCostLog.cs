/*
 * Records one change to a stock item's cost in main.stock_cost_logs: the old and new cost, the new
 * cost split into excluding-VAT and VAT parts, a required reason, the user and the creation time.
 * The item and user are reachable through navigation properties backed by private fields, and an
 * optional LinkingId Guid is stored alongside.
 */
using VelroLin.Odata.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("StockCostLogs")]
    [Table("stock_cost_logs", Schema = "main")]
    public class StockCostLog
    {
        private StockItem _stockItem;
        private ApplicationUser _applicationUser;

        [Key]
        [Column("stock_cost_log_id")]
        public long StockCostLogID { get; set; }
        [Required]
        [Column("stock_item_id")]
        public long StockItemID { get; set; }
        /// <summary>
        /// ForeignKey names the ApplicationUser navigation below, so this ID and that reference
        /// describe the same user.
        /// </summary>
        [Column("application_user_id")]
        [ForeignKey("ApplicationUser")]
        public long ApplicationUserId  { get; set; }
        [Required]
        [MaxLength(400)]
        [Column("reason", TypeName ="varchar(400)")]
        public string Reason { get; set; }
        [Required]
        [Column("old_cost")]
        public decimal OldCost { get; set; }
        [Required]
        [Column("new_cost")]
        public decimal NewCost { get; set; }
        [Column("new_cost_excl", TypeName = "decimal(18,2)")]
        public decimal NewCostExcl { get; set; }
        [Column("new_cost_vat", TypeName = "decimal(18,2)")]
        public decimal NewCostVat { get; set; }
        /// <summary>
        /// Stored in a column of database type source_document_type; a new log holds Unknown unless
        /// a source is assigned.
        /// </summary>
        [Column("source_document_type_id", TypeName = "source_document_type")]
        public SourceDocumentType SourceDocumentTypeId { get; set; } = SourceDocumentType.Unknown;
        [Required]
        [Column("created")]
        public DateTimeOffset Created { get; set; }
        [Column("linking_id")]
        public Guid? LinkingId { get; set; }

        public StockItem StockItem
        {
            get => _stockItem;
            set => _stockItem = value;
        }
        public ApplicationUser ApplicationUser
        {
            get => _applicationUser;
            set => _applicationUser = value;
        }
    }
}
