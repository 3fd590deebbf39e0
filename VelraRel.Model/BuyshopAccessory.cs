using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    /// <summary>
    /// Accessory captured on a buyshop transaction line. The required ids are non-nullable longs,
    /// so an unset one is 0, which Required does not reject.
    /// </summary>
    [OdataEntitySet("BuyshopAccessories")]
    [Table("buyshop_accessories", Schema = "main")]
    public class BuyshopAccessory
    {
        /// <summary>
        /// Public backing fields for the navigations below. Entity Framework finds them by the
        /// underscore name and fills them directly, so loading never hits the throwing getters.
        /// Read a field to test whether its navigation was loaded.
        /// </summary>
        public BuyshopTransLine _buyshopTransLine;
        public BuyshopTransaction _buyshopTransaction;

        #region Properties
        /// <summary>
        ///     Gets or sets the buyshop accessory identifier.
        /// </summary>
        /// <value>The buyshop accessory identifier.</value>
        [Key]
        [Column("buyshop_accessory_id")]
        public long BuyshopAccessoryID { get; set; }

        /// <summary>
        ///     Gets or sets the buyshop transaction identifier.
        /// </summary>
        /// <value>The buyshop transaction identifier.</value>
        [Required]
        [Column("buyshop_transaction_id")]
		public long BuyshopTransactionID { get; set; }

        /// <summary>
        ///     Gets or sets the master accessory identifier.
        /// </summary>
        /// <value>The master accessory identifier.</value>
        [Column("master_accessory_id")]
        public long? MasterAccessoryID { get; set; }

        /// <summary>
        ///     Gets or sets the store identifier.
        /// </summary>
        /// <value>The store identifier.</value>
        [Required]
        [Column("store_id")]
		public long StoreID { get; set; }

        /// <summary>
        ///     Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [Column("description", TypeName = "varchar(50)")]
        [MaxLength(50)]
        public string Description { get; set; }

        /// <summary>
        ///     Gets or sets the buyshop trans line identifier.
        /// </summary>
        /// <value>The buyshop trans line identifier.</value>
        [Required]
        [Column("buyshop_trans_line_id")]
		public long BuyshopTransLineID { get; set; }

        /// <summary>
        ///     Gets or sets the buyshop trans line.
        /// </summary>
        /// <value>The buyshop trans line.</value>
        public BuyshopTransLine BuyshopTransLine
        {
            // Throws rather than returning null, so a query missing its Include fails with the
            // navigation named; anything reading every public property, such as a serializer,
            // throws the same way.
            get => _buyshopTransLine ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: BuyshopTransLine");
            set => _buyshopTransLine = value;
        }

        /// <summary>
        ///     Gets or sets the buyshop transaction.
        /// </summary>
        /// <value>The buyshop transaction.</value>
        public BuyshopTransaction BuyshopTransaction
        {
            get => _buyshopTransaction ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: BuyshopTransaction");
            set => _buyshopTransaction = value;
        }
        #endregion
    }
}
