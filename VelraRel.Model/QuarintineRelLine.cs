/*
 * Maps a row of main.quarintine_rel_lines, one line under a QuarantineRelease. Each line carries
 * pricing figures and three stages: allow release, release and acceptance. Each stage is recorded
 * as a flag, a user id and a timestamp. Every user id is tied by ForeignKey to its own
 * ApplicationUser navigation, which keeps three separate relationships to the same user type
 * apart. The navigations are plain backing-field properties and read as null when they were not
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("QuarintineRelLines")]
[Table("quarintine_rel_lines", Schema="main")]
public class QuarintineRelLine
{
    private StockItem _stockItem;
    private QuarantineRelease _quarantineRelease;
    private ApplicationUser _allowReleaseBy;
    private ApplicationUser _releaseBy;
    private ApplicationUser _acceptedBy;

    [Key()]
    [Column("quarintine_rel_line_id")]
    public long QuarintineRelLineID { get; set; }

    [Column("stock_item_id")]
    public long? StockItemID { get; set; }

    [MaxLength(50)]
    [Column("contract", TypeName="varchar(50)")]
    public string Contract { get; set; }

    /// <summary>
    /// decimal(8,4) keeps four digits before the point and four after it, so the largest value this
    /// column holds is 9999.9999. GP and GPPerc use the same type.
    /// </summary>
    [Column("markup_perc", TypeName="decimal(8,4)")]
    public decimal? MarkupPerc { get; set; }

    [Column("gp", TypeName="decimal(8,4)")]
    public decimal? GP { get; set; }

    [Column("gp_perc", TypeName="decimal(8,4)")]
    public decimal? GPPerc { get; set; }

    /// <summary>
    /// decimal(18,2) stores the amount to two decimal places.
    /// </summary>
    [Column("rrp", TypeName="decimal(18,2)")]
    public decimal? RRP { get; set; }

    [Column("allow_release")]
    public bool? AllowRelease { get; set; }

    [Column("allow_releaseby")][ForeignKey("ApplicationUserAllowReleaseBy")]
    public long? AllowReleaseBy { get; set; }

    [Column("release")]
    public bool? Release { get; set; }

    [Column("release_by")][ForeignKey("ApplicationUserReleaseBy")]
    public long? ReleaseBy { get; set; }

    [Column("accepted")]
    public bool? Accepted { get; set; }

    [Column("accepted_by")][ForeignKey("ApplicationUserAcceptedBy")]
    public long? AcceptedBy { get; set; }

    [Column("allow_release_date")]
    public DateTimeOffset? AllowReleaseDate { get; set; }

    [Column("release_date")]
    public DateTimeOffset? ReleaseDate { get; set; }

    [Column("accepted_date")]
    public DateTimeOffset? AcceptedDate { get; set; }

    /// <summary>
    /// Required on a nullable type still makes EF Core map the column as not null, and validation
    /// rejects a null value. Every line must therefore belong to a release.
    /// </summary>
    [Required()]
    [Column("quarantine_release_id")]
    public long? QuarantineReleaseID { get; set; }

    [Column("target_release_date")]
    public DateTimeOffset? TargetReleaseDate { get; set; }

    public virtual ICollection<SSBConversionLog> SSBConversionLogs { get; set; } = new HashSet<SSBConversionLog>();

    public StockItem StockItem { 
        get  => _stockItem;
        set  =>  _stockItem =value; 
    }

    public QuarantineRelease QuarantineRelease { 
        get  => _quarantineRelease;
        set  =>  _quarantineRelease =value; 
    }

    public ApplicationUser ApplicationUserAllowReleaseBy { 
        get  => _allowReleaseBy;
        set  =>  _allowReleaseBy =value; 
    }

    public ApplicationUser ApplicationUserReleaseBy { 
        get  => _releaseBy;
        set  =>  _releaseBy =value; 
    }

    public ApplicationUser ApplicationUserAcceptedBy { 
        get  => _acceptedBy;
        set  =>  _acceptedBy =value; 
    }
}
