/*
 * Maps a row of main.re_tender_logs. Each row records a user, a trading day, optional sale,
 * lay-bye and till-transaction ids, and before-and-after detail strings of up to 400 characters.
 * Every navigation getter throws InvalidOperationException while its backing field is null, so
 * code must load the related row in the query before reading it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;


[OdataEntitySet("ReTenderLogs")]
[Table("re_tender_logs", Schema="main")]
public class ReTenderLog
{

    /// <summary>
    /// EF Core can bind these parameters to the two detail properties by name when it materialises
    /// rows. The ids and navigations are set afterwards.
    /// </summary>
    public ReTenderLog(string originalRecordDetail, string newRecordDetail)
    {
        OriginalRecordDetail = originalRecordDetail;
        NewRecordDetail = newRecordDetail;
    }
    private ApplicationUser _applicationUser;
    private SalesTransaction _salesTransaction;
    private TradingDay _tradingDay;
    private LayBye _layBye;
    private SSBTillTransaction _ssbTillTransaction;

    [Key()]
    [Column("re_tender_log_id")]
    public long ReTenderLogID { get; set; }

    [Required()]
    [Column("application_user_id")]
    public long ApplicationUserId { get; set; }

    /// <summary>
    /// When this id is null there is no sale to load, yet the SalesTransaction getter still throws.
    /// Test the id before reading the navigation. The same holds for LayByeID and
    /// SSBTillTransactionID.
    /// </summary>
    [Column("sales_transaction_id")]
    public long? SalesTransactionID { get; set; }

    [Required()]
    [Column("trading_day_id")]
    public long TradingDayID { get; set; }

    [Required()]
    [MaxLength(400)]
    [Column("original_record_detail", TypeName="varchar(400)")]
    public string OriginalRecordDetail { get; set; }

    [Required()]
    [MaxLength(400)]
    [Column("new_record_detail", TypeName="varchar(400)")]
    public string NewRecordDetail { get; set; }

    [Column("lay_bye_id")]
    public long? LayByeID { get; set; }

    [Column("ssb_till_transaction_id")]
    public long? SSBTillTransactionID { get; set; }

    public ApplicationUser ApplicationUser { 
        // If the user was not loaded, the getter throws with a message naming the navigation to
        // include instead of returning null.
        get  =>  _applicationUser ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: ApplicationUser");
        set  =>  _applicationUser =value; 
    }

    public SalesTransaction SalesTransaction { 
        get  =>  _salesTransaction ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: SalesTransaction");
        set =>  _salesTransaction =value; 
    }

    public TradingDay TradingDay { 
        get  =>  _tradingDay ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: TradingDay");
        set =>  _tradingDay =value; 
    }

    public LayBye LayBye { 
        get  =>  _layBye ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: LayBye");
        set =>  _layBye =value; 
    }

    public SSBTillTransaction SSBTillTransaction { 
        get  =>  _ssbTillTransaction ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: SSBTillTransaction");
        set =>  _ssbTillTransaction =value; 
    }
}
