/*
 * Maps a country by name and holds its regions. With no Key attribute, CountryId is the key by EF
 * Core naming convention.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [Table("countries", Schema = "main")]
    public class Country
    {
        [Column("country_id")] public int CountryId { get; set; }

        [Column("country_name", TypeName = "varchar(50)")]
        [MaxLength(50)]
        public string CountryName { get; set; }
    
        public virtual ICollection<Region> Regions { get; set; } = new HashSet<Region>();

        public Country(string countryName)
        {
            CountryName = countryName;
        }
    }
}
