using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model
{
    [OdataEntitySet("BuyshopPhoneDatas")]
    [Table("buyshop_phonedatas", Schema = "main")]
    public class BuyshopPhoneData
    {
        public BuyshopTransLine _buyshopTransLine;

        #region Constructors
              /// <summary>
              /// The only constructor, so Entity Framework builds instances through it, binding
              /// each parameter to the property of the same name. Renaming a parameter so it no
              /// longer matches a property breaks that binding. The id columns are set through
              /// their setters after construction.
              /// </summary>
              public BuyshopPhoneData(string lastSimProvider, string lastCellNoUsed, string lastSimNoUsed, string customerCellNoForDevice)
        {
            LastSimProvider = lastSimProvider;
            LastCellNoUsed = lastCellNoUsed;
            LastSimNoUsed = lastSimNoUsed;
            CustomerCellNoForDevice = customerCellNoForDevice;
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the buyshop phone identifier.
        /// </summary>
        /// <value>The buyshop phone identifier.</value>
        [Key]
        [Column("buyshop_phone_id")]
        public long BuyshopPhoneID { get; set; }

        /// <summary>
        ///     Gets or sets the buyshop trans line identifier.
        /// </summary>
        /// <value>The buyshop trans line identifier.</value>
        [Required]
        [Column("buyshop_transline_id")]
		public long BuyshopTransLineID { get; set; }

        /// <summary>
        ///     Gets or sets the last sim provider.
        /// </summary>
        /// <value>The last sim provider.</value>
        [Required]
        [Column("last_sim_provider", TypeName = "varchar(60)")]
        [MaxLength(60)]
        public string LastSimProvider { get; set; }

        /// <summary>
        ///     Gets or sets the last cell no used.
        /// </summary>
        /// <value>The last cell no used.</value>
        [Required]
        [Column("last_cell_no_used", TypeName = "varchar(20)")]
        [MaxLength(20)]
        public string LastCellNoUsed { get; set; }

        /// <summary>
        ///     Gets or sets the last sim no used.
        /// </summary>
        /// <value>The last sim no used.</value>
        [Required]
        [Column("last_sim_no_used", TypeName = "varchar(30)")]
        [MaxLength(30)]
        public string LastSimNoUsed { get; set; }

        /// <summary>
        ///     Gets or sets the customer cell NoFor device.
        /// </summary>
        /// <value>The number of the customer cell no for device.</value>
        [Required]
        [Column("customer_cell_no_for_device", TypeName = "varchar(30)")]
        [MaxLength(30)]
        public string CustomerCellNoForDevice { get; set; }

        /// <summary>
        ///     Gets or sets the buyshop trans line.
        /// </summary>
        /// <value>The buyshop trans line.</value>
        public BuyshopTransLine BuyshopTransLine { 
            // Throws when the line was not loaded. Reading _buyshopTransLine instead gives null
            // without throwing, and Entity Framework fills that field directly.
            get => _buyshopTransLine ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: BuyshopTransLine"); 
            set => _buyshopTransLine = value;
        }
        #endregion
    }
}
