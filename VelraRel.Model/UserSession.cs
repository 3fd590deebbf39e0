/*
 * Maps one user session in main.user_sessions: the user, the client's IP address, host name and
 * MAC address, start and end times, the client app version, and how and why the session ended.
 * ApplicationUser is a plain pass-through over a private field, and CashierSessions starts empty
 * and collects the cashier sessions opened under this session.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VelroLin.Odata.Attributes;


namespace VelraRel.Model
{
    [OdataEntitySet("UserSessions")]
    [Table("user_sessions", Schema = "main")]

    public class UserSession
    {
        private ApplicationUser _applicationUser;

        [Key]
        [Column("user_session_id")]
        public long UserSessionID { get; set; }

        [Column("application_user_id")]
        public long ApplicationUserId { get; set; }

        [MaxLength(50)]
        [Column("ip_address", TypeName = "varchar(50)")]
        public string? IPAddress { get; set; }

        [MaxLength(30)]
        [Column("host_name", TypeName = "varchar(30)")]
        public string? HostName { get; set; }

        [MaxLength(50)]
        [Column("mac_address", TypeName = "varchar(50)")]
        public string? MacAddress { get; set; }

        /// <summary>
        /// The property and column names keep their spelling as written; renaming either one
        /// changes the mapping.
        /// </summary>
        [Column("session_start_tiime")]
        public DateTimeOffset? SessionStartTiime { get; set; }

        [Column("session_end_time")]
        public DateTimeOffset? SessionEndTime { get; set; }

        /// <summary>
        /// Validation allows at most 15 characters, fewer than the varchar(20) column would hold.
        /// </summary>
        [MaxLength(15)]
        [Column("app_version", TypeName = "varchar(20)")]
        public string? AppVersion { get; set; }

        /// <summary>
        /// [Required] cannot fail on a non-nullable enum, so an unassigned value is stored as the
        /// enum's default.
        /// </summary>
        [Required]
        [Column("termination_type_id", TypeName = "termination_type")]
        public TerminationType TerminationTypeID { get; set; }

        [MaxLength(200)]
        [Column("reason", TypeName = "varchar(200)")]
        public string? Reason { get; set; }


        [Column("is_in_quarinteen_release")]
        public bool? IsinQuarinteenRelease { get; set; }

        [Column("is_in_quarinteen_release_ssb")]
        public bool? IsinQuarinteenReleaseSSB { get; set; }

        public ApplicationUser ApplicationUser
        {
            get
            {
                return _applicationUser;
            }

            set
            {
                _applicationUser = value;
            }
        }
        public virtual ICollection<CashierSession> CashierSessions { get; set; } = new HashSet<CashierSession>();

    }
}
