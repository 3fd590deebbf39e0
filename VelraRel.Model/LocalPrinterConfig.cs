/*
 * Maps a stored printer setting in main.local_printer_configs: a machine MAC address and printer
 * path for one printer type, the user it belongs to and when it was last updated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("LocalPrinterConfigs")]
    [Table("local_printer_configs", Schema = "main")]
    public class LocalPrinterConfig
    {

        [Key]
        [Column("local_printer_config_id")]
        public long LocalPrinterConfigID { get; set; }

        [Required]
        [MaxLength(150)]
        [Column("mac_address", TypeName = "varchar(150)")]
        public string MacAddress { get; set; }

        [Required]
        [MaxLength(250)]
        [Column("printer_path", TypeName = "varchar(250)")]
        public string PrinterPath { get; set; }

        [Required]
        [Column("last_updated")]
        public DateTimeOffset LastUpdated { get; set; }

        /// <summary>
        /// The key is not nullable, so every config belongs to a user; the attribute ties it to the
        /// ApplicationUser property, whose field stays null until loaded.
        /// </summary>
        [ForeignKey("ApplicationUser")]
        [Column("application_user_id")]
        public long ApplicationUserId { get; set; }

        [Required]
        [Column("local_printer_type_id", TypeName = "local_printer_type")]
        public LocalPrinterType LocalPrinterTypeID { get; set; }

        /// <summary>
        /// default! only silences nullable warnings; it does not give the field a user.
        /// </summary>
        private ApplicationUser _applicationUser = default!;
        public ApplicationUser ApplicationUser
        {
            get => _applicationUser;
            set => _applicationUser = value;
        }

    }
}
