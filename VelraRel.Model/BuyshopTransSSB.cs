/*
 * Link rows in main.buyshop_trans_ssbs join an SSB record to a buyshop transaction, each with its
 * own surrogate key, the two foreign-key ids, and matching navigation properties over private
 * backing fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;

[OdataEntitySet("BuyshopTransSSBs")]
[Table("buyshop_trans_ssbs", Schema = "main")]
public class BuyshopTransSSB
{
    [Key]
    [Column("buyshop_trans_ssb_id")]
    public long BuyshopTransSSBId { get; set; }
    [Column("ssb_id")]
    public long SSBId { get; set; }
    [Column("buyshop_transaction_id")]
    public long BuyshopTransactionId { get; set; }
    private SSB _ssb;
    public SSB SSB
    {
        get => _ssb;
        set => _ssb = value;
    }
    private BuyshopTransaction _buyshopTransaction;
    public BuyshopTransaction BuyshopTransaction
    {
        get => _buyshopTransaction;
        set => _buyshopTransaction = value;
    }
}
