/*
 * Holds one row of a session cash-up list keyed on session_cash_up_id, with user names and the
 * session already resolved to text. Unlike the other list classes, it has no [NotMapped]
 * attribute, so it is not excluded from the model that way.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VelraRel.Model;

public class VwSessionCashUpList
{
    [Key]
    [Column("session_cash_up_id")]
    public long SessionCashUpId { get; set; }

    [Column("iterations")]
    public int Iterations { get; set; }

    [Column("cashier_session")]
    public string CashierSession { get; set; }

    [Column("creating_user")]
    public string CreatingUser { get; set; }

    /// <summary>
    /// The property names end in Date while the column names do not; the Column attributes carry
    /// the match.
    /// </summary>
    [Column("completed")]
    public DateTimeOffset? CompletedDate { get; set; }

    [Column("accepted")]
    public DateTimeOffset? AcceptedDate { get; set; }

    [Column("created")]    
    public DateTimeOffset? CreatedDate { get; set; }

    [Column("isintermediate")]
    public bool IsIntermediate { get; set; }
    
    [Column("trading_date")]
    public DateTime? TradingDate { get; set; }

    #region for Cancelled Functionality...

    [Column("cancelledby")]
    public string CancelledBy { get; set; }

    [Column("cancelled_date")]
    public DateTimeOffset? CancelledDate { get; set; }

    [Column("cash_up_status_id")]
    public SessionCashUp.CashUpStatus CashUpStatusId { get; set; }

    #endregion
}
