/*
 * Maps one day-end log message to dayendlogs in schema main. Each message is tied to a trading day
 * and a user, with navigation getters that throw when not loaded.
 */
using System;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[OdataEntitySet("DayEndLogs")]
[Table("dayendlogs", Schema = "main")]
public class DayEndLog
{
    #region Implicit fields
    private TradingDay _tradingDay;
    private ApplicationUser _applicationUser;
    #endregion

    /// <summary>
    /// Sets LogDate to DateTimeOffset.Now, the machine's local time with its offset, at
    /// construction; TradingDayID and ApplicationUserId are not set here.
    /// </summary>
    public DayEndLog(string description, string workstationName)
    {
        Description = description;
        WorkstationName = workstationName;
        LogDate = DateTimeOffset.Now;
    }

    [Key]
    [Column("day_end_logid")]
    public long DayEndLogID { get; set; }

    [Required]
    [Column("log_date")]
    public DateTimeOffset LogDate { get; set; }

    /// <summary>
    /// Required on a non-nullable long never fails validation, since the value can't be null; a
    /// missing id shows up as the default value instead.
    /// </summary>
    [Required]
    [Column("trading_day_id")]
    public long TradingDayID { get; set; }

    [Required]
    [Column("workstation_name", TypeName = "varchar(150)")]
    [MaxLength(150)]
    public string WorkstationName { get; set; }

    [Required]
    [Column("application_user_id")]
    public long ApplicationUserId { get; set; }

    [Required]
    [Column("description", TypeName = "text")]
    public string Description { get; set; }


    #region Explicit Properties

    public TradingDay TradingDay
    {
        get => _tradingDay ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: TradingDay");
        set => _tradingDay = value;
    }


    public ApplicationUser ApplicationUser
    {
        get => _applicationUser ?? throw new InvalidOperationException("Uninitialized property, please include it in your query: ApplicationUser");
        set => _applicationUser = value;
    }

    #endregion
}
