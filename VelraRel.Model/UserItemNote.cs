/*
 * Maps a note a user attaches to a source document, stored in main.user_item_notes together with
 * the user and the trading day it was written under.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


using VelroLin.Odata.Attributes;


namespace VelraRel.Model
{

    [OdataEntitySet("UserItemNotes")]
    [Table("user_item_notes", Schema = "main")]
    public class UserItemNote
    {
        [Key]
        [Column("user_item_note_id")]
        public long UserItemNoteId { get; set; }


        /// <summary>
        /// Non-nullable, so an unassigned value is DateTimeOffset.MinValue.
        /// </summary>
        [Column("created")]
        public DateTimeOffset Created { get; set; }

        /// <summary>
        /// Validation rejects null, empty and whitespace-only text; the column itself is unbounded
        /// text.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [Column("note_detail", TypeName = "text")]
        public string NoteDetail { get; set; }

        [Column("source_document_type_id", TypeName = "source_document_type")]
        public SourceDocumentType SourceDocumentType { get; set; }

        /// <summary>
        /// Paired with SourceDocumentType; no navigation property accompanies this id.
        /// </summary>
        [Column("source_document_id")]
        public long SourceDocumentId { get; set; }

        [Column("application_user_id")]
        public long ApplicationUserId { get; set; }

        [Column("trading_day_id")]
        public long TradingDayId { get; set; }

         public ApplicationUser ApplicationUser { get; set; }
        public TradingDay TradingDay { get; set; }

    }
}
