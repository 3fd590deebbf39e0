/*
 * Maps a row of main.quarantine_releases: a required release date, optional audit, store and
 * trading-day ids, and a collection of release lines that starts empty. TradingDay is a plain
 * backing-field property and returns null when it was not loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("QuarantineReleases")]
[Table("quarantine_releases", Schema="main")]
public class QuarantineRelease
{
    private TradingDay _tradingDay;

    [Key()]
    [Column("quarantine_release_id")]
    public long QuarantineReleaseID { get; set; }

    [Required()]
    [Column("release_date")]
    public DateOnly ReleaseDate { get; set; }

    [Column("last_amended")]
    public DateTimeOffset? LastAmended { get; set; }

    [Column("last_amended_by")]
    public long? LastAmendedBy { get; set; }

    [Column("store_id")]
    public long? StoreID { get; set; }

    /// <summary>
    /// This column name keeps its mixed case, unlike the snake_case names of the other columns.
    /// </summary>
    [Column("TradingDayId")]
    public long? TradingDayId { get; set; }

    public virtual ICollection<QuarintineRelLine> QuarintineRelLines { get; set; } = new HashSet<QuarintineRelLine>();

    public TradingDay TradingDay { 
        get  => _tradingDay;
        set  =>  _tradingDay =value; 
    }
}
