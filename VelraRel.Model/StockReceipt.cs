/*
 * Adds navigation references to the StockReceiptBase fields: the supplier, three user references
 * (ApplicationUser, Authoriser, CancellationUser) and a line collection that starts as an empty
 * HashSet.
 */
using VelraRel.Model.Abstracts;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model
{
    [OdataEntitySet("StockReceipts")]
    public class StockReceipt : StockReceiptBase
    {
        public Supplier Supplier { get; set; }
        public ApplicationUser ApplicationUser { get; set; }
        public ApplicationUser Authoriser { get; set; }
        public ApplicationUser CancellationUser { get; set; }
        public virtual ICollection<StockReceiptLine> StockReceiptLines { get; set; } = new HashSet<StockReceiptLine>();
    }
}
