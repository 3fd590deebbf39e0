/*
 * Maps one row of main.script_history, which records a script's name, when the row was created and
 * completed, and optional notes.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model
{
    [Table("script_history", Schema = "main")]    
    public class ScriptHistory
    {
        [Key]
        [Column("script_history_id")]
        public long ScriptHistoryId { get; set; }

        [Column("created")]
        public DateTimeOffset Created { get; set; }

        [Column("script_name", TypeName = "varchar(30)")]
        public string ScriptName { get; set; }

        /// <summary>
        /// Non-nullable, so a row saved before this is set stores DateTimeOffset's default value
        /// rather than null.
        /// </summary>
        [Column("completed")]
        public DateTimeOffset Completed { get; set; }

        [Column("notes", TypeName = "Varchar(400)")]
        public string? notes { get; set; }
    }
}
