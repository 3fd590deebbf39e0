/*
 * Maps one row of main.seller_alerts: an alert raised against a customer at a store with a reason,
 * optional detail, and the users who created, authorized and cancelled it. Customer and
 * ApplicationUserCreated throw InvalidOperationException when they are read before being loaded.
 * The cancelled-by and authorizer navigations return null instead, matching their nullable id
 * columns.
 */
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model
{
    [OdataEntitySet("SellerAlerts")]
    [Table("seller_alerts", Schema = "main")]
    public class SellerAlert
    {
        [Key]
        [Column("seller_alert_id")]
        public long SellerAlertID { get; set; }

        [Required]
        [Column("customer_id")]
        public long CustomerId { get; set; }

        [MaxLength(400)]
        [Column("further_detail", TypeName = "varchar(400)")]
        public string? FurtherDetail { get; set; }

        [Required]
        [Column("date_created")]
        public DateTimeOffset DateCreated { get; set; }

        [Column("cancelled_date")]
        public DateTimeOffset? CancelledDate { get; set; }

        /// <summary>
        /// Stored in a column declared with the database type seller_alert_reason rather than a
        /// numeric type.
        /// </summary>
        [Required]
        [Column("seller_alert_reason_id", TypeName = "seller_alert_reason")]
        public SellerAlertReason SellerAlertReasonID { get; set; }

        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        [ForeignKey(nameof(AuthorizedByUser))]
        [Column("authorizer_id")]
        public long? AuthorizerID { get; set; }

        /// <summary>
        /// Required, matching a navigation whose getter refuses to return null.
        /// </summary>
        [Required]
        [ForeignKey(nameof(ApplicationUserCreated))]
        [Column("createdby_id")]
        public long CreatedByID { get; set; }

        [ForeignKey(nameof(ApplicationUserCancelled))]
        [Column("cancelledby_id")]
        public long? CancelledByID { get; set; }

        #region navigation properties
        /// <summary>
        /// The getter throws rather than returning null, so reading Customer on an alert loaded
        /// without it (for example, without an Include in the query) fails at once. Setting it to
        /// null makes the next read throw as well.
        /// </summary>
        private Customer _customer;
        public Customer Customer
        {
            get
            {
                if (_customer == null)
                    throw new InvalidOperationException("Uninitialized property, please include it in your query: Customer");
                return _customer;
            }
            set
            {
                _customer = value;
            }
        }

        private ApplicationUser _createdByUser;
        public ApplicationUser ApplicationUserCreated
        {
            get
            {
                if (_createdByUser == null)
                    throw new InvalidOperationException("Uninitialized property, please include it in your query: ApplicationUserCreated");
                return _createdByUser;
            }
            set
            {
                _createdByUser = value;
            }
        }

        /// <summary>
        /// Returns null when unset, consistent with the nullable CancelledByID; AuthorizedByUser
        /// below behaves the same way.
        /// </summary>
        private ApplicationUser _cancelledByUser;
        public ApplicationUser ApplicationUserCancelled
        {
            get
            {
                return _cancelledByUser;
            }
            set
            {
                _cancelledByUser = value;
            }
        }

        private ApplicationUser _authorizerUser;
        public ApplicationUser AuthorizedByUser
        {
            get
            {
                return _authorizerUser;
            }
            set
            {
                _authorizerUser = value;
            }
        }
        #endregion
    }
}
