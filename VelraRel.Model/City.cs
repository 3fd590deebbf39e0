/*
 * Maps a city within a region. Customers refer to it, and application users and suppliers refer to
 * it both as their city and as their postal city.
 */
using VelroLin.Odata.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [Table("cities", Schema = "main")]
    public class City
    {
        private Region _region;

        [Key]
        [Column("city_id")]
        public long CityId { get; set; }

        [Column("city_name", TypeName = "varchar(50)")]
        [MaxLength(50)]
        public string CityName { get; set; }

        [Column("region_id")]
        public int RegionId { get; set; }

        /// <summary>
        /// Throws InvalidOperationException when read on a city loaded without including Region,
        /// rather than returning null.
        /// </summary>
        public Region Region
        {
            get => _region ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: Region");
            set => _region = value;
        }
        public virtual ICollection<Customer> Customers { get; set; } = new HashSet<Customer>();

        /// <summary>
        /// ApplicationUser and Supplier each point here twice, so InverseProperty tells EF Core
        /// which navigation on those types each collection pairs with.
        /// </summary>
        [InverseProperty("City")]
        public virtual ICollection<ApplicationUser> UserCities { get; set; } = new HashSet<ApplicationUser>();
        [InverseProperty("PostalCity")]
        public virtual ICollection<ApplicationUser> UserPostalCities { get; set; } = new HashSet<ApplicationUser>();

        [InverseProperty("City")]
        public virtual ICollection<Supplier> Suppliers { get; set; } = new HashSet<Supplier>();
        [InverseProperty("PostalCity")]
        public virtual ICollection<Supplier> SuppliersPostal { get; set; } = new HashSet<Supplier>();

        /// <summary>
        /// The parameter names match CityName and RegionId, so EF Core can use this constructor
        /// when reading rows.
        /// </summary>
        public City(string cityName, int regionId)
        {
            CityName = cityName;
            RegionId = regionId;
        }
    }
}
