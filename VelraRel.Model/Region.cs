/*
 * Maps a row of main.regions. Each region belongs to a country by CountryId and holds its cities
 * in a collection that starts empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[Table("regions", Schema="main")]
public class Region
{

    private Country _country; 
    /// <summary>
    /// The constructor sets only the name and the country id. The Country navigation stays unset,
    /// so its getter throws until it is loaded or assigned.
    /// </summary>
    public Region(string regionName, int countryId)
    {
        RegionName = regionName;
        CountryId = countryId;
    }

    [Column("region_id")]
    [Key()]
    public int RegionId { get; set; }

    [MaxLength(50)]
    [Column("region_name", TypeName ="varchar(50)")]
    public string RegionName { get; set; }

    [Column("country_id")]
    public int CountryId { get; set; }

    public virtual ICollection<City> Cities { get; set; } = new HashSet<City>();

    public Country Country { 
        // Throws InvalidOperationException when Country was not loaded, even though CountryId
        // holds a value.
        get  =>  _country ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: Country");
        set  =>  _country =value; 

    }
}
