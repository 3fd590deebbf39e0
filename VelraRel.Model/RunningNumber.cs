/*
 * Maps a row of main.running_numbers that holds a last number and its last reset time, alongside
 * optional user, store, source document type and item stock type values. Every column except the
 * key is nullable. The ApplicationUser getter throws InvalidOperationException until the user is
 * loaded, including when ApplicationUserId is null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroLin.Odata.Attributes;

namespace VelraRel.Model;


[OdataEntitySet("RunningNumbers")]
[Table("running_numbers", Schema="main")]
public class RunningNumber
{

    private ApplicationUser _applicationUser;

    [Key()]
    [Column("running_number_id")]
    public long RunningNumberID { get; set; }

    [Column("application_user_id")]
    public long? ApplicationUserId { get; set; }

    [Column("source_document_type_id", TypeName="source_document_type")]
    public SourceDocumentType? SourceDocumentTypeID { get; set; }

    [Column("last_number")]
    public long? LastNumber { get; set; }

    [Column("date_last_reset")]
    public DateTimeOffset? DateLastReset { get; set; }

    [Column("store_id")]
    public long? StoreID { get; set; }

    /// <summary>
    /// Stored in a database column of type item_stock_type and read as the ItemStockType enum.
    /// </summary>
    [Column("item_stock_type_id", TypeName="item_stock_type")]
    public ItemStockType? ItemStockTypeID { get; set; }

    public ApplicationUser ApplicationUser { 
        get  =>  _applicationUser ?? throw new System.InvalidOperationException("Uninitialized property, please include it in your query: ApplicationUser");
        set  =>  _applicationUser =value; 

    }
}
