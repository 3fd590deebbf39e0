using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("BuyshopTestings")]
    [Table("buyshop_testings", Schema = "main")]
    public class BuyshopTesting
    {
        public BuyshopTransLine _buyshopTransLine;
        public ApplicationUser _applicationUser;

        #region Constructors
              /// <summary>
              /// Entity Framework materializes through this constructor, binding applicationUserId
              /// to ApplicationUserId by name, so the parameter name must keep matching. The other
              /// ids are plain longs set afterwards; left unset they are 0, which Required does not
              /// reject.
              /// </summary>
              public BuyshopTesting(long applicationUserId)
        {
            ApplicationUserId = applicationUserId;
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the buyshop testing identifier.
        /// </summary>
        /// <value>The buyshop testing identifier.</value>
        [Key]
        [Column("buyshop_testing_id")]
        public long BuyshopTestingID { get; set; }

        /// <summary>
        ///     Gets or sets the buyshop trans line identifier.
        /// </summary>
        /// <value>The buyshop trans line identifier.</value>
        [Required]
        [Column("buyshop_trans_line_id")]
        public long BuyshopTransLineID { get; set; }

        /// <summary>
        ///     Gets or sets the application user identifier.
        /// </summary>
        /// <value>The application user identifier.</value>
        [Required]
        [Column("application_user_id")]
        [ForeignKey("ApplicationUser")]
        public long ApplicationUserId { get; set; }

        /// <summary>
        ///     Gets or sets the category testing identifier.
        /// </summary>
        /// <value>The category testing identifier.</value>
        [Column("category_testing_id")]
        public long? CategoryTestingID { get; set; }

        /// <summary>
        ///     Gets or sets the tested date time.
        /// </summary>
        /// <value>The tested date time.</value>
        [Required]
        [Column("tested_date_time")]
        public DateTimeOffset TestedDateTime { get; set; }

        /// <summary>
        ///     Gets or sets the store identifier.
        /// </summary>
        /// <value>The store identifier.</value>
        [Required]
        [Column("store_id")]
        public long StoreID { get; set; }

        /// <summary>
        ///     Gets or sets the buyshop trans line.
        /// </summary>
        /// <value>The buyshop trans line.</value>
        public BuyshopTransLine BuyshopTransLine
        {
            get => _buyshopTransLine ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: BuyshopTransLine");
            set => _buyshopTransLine = value;
        }

        /// <summary>
        ///     Gets or sets the application user.
        /// </summary>
        /// <value>The application user.</value>
        public ApplicationUser ApplicationUser
        {
            // Pairs by convention with ApplicationUser.BuyshopTestings, using ApplicationUserId as
            // the key. Throws when the user was not included in the query. Setting only the id
            // through the constructor leaves this throwing until the user is assigned or loaded.
            get => _applicationUser ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: ApplicationUser");
            set => _applicationUser = value;
        }
        #endregion
    }
}
