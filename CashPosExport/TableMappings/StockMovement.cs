/*
 * Maps rows of the main.stock_movements source table onto the Stock_Movement target table for the
 * export. The constructor builds the column list, and several entries turn a source value into
 * target text: enum names or numbers become fixed target codes, user and product ids are looked up
 * in ExportHandler's shared mapping cache, the store id is replaced by ExportHandler.StoreId, and
 * stock item ids are matched against ExportHandler.StockItemTrackingList.
 * ValidateAndGetStartingPoint reads the highest id already in the target table, and the filter and
 * order-by strings limit and order the source rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;
using VelraRel.Model;

namespace CashPosExport.TableMappings;

/// <summary>
/// Mapping definition for stock movements that also carries the IStatistics counters (start, end,
/// duration, record and page totals), which this class only stores and never sets itself.
/// </summary>
class StockMovement : IMappingDefinition, IStatistics
{
    public bool ResetSequence { get => true;}
    public string Key => "StockMovement";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName { get => "main.stock_movements";}
    public string Schema => "main";
    public string SourcePrimaryKey => "stock_movement_id";
    public List<ColumnConversionDefinition> ColumnConversions { get; private set; }
    public DateTime? ProcessingStartTime { get; set; }
    public DateTime? ProcessingEndDateTime { get; set; }
    public TimeSpan? ProcessingDuration { get; set; }
    public int TotalRecordsInserted { get; set; }
    public int RecordsPerPage { get; set; }
    public int PagesProcessed { get; set; }
    public int TotalPages { get; set; }
    public int TotalRecords { get; set; }
    public List<string>? CustomPostSqlCommands { get; set; }
    public List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts { get; }
    public long LastIdentityValue { get; set; }
    public string TargetTableName { get; set; } = "Stock_Movement";
    public string TargetPrimaryKey { get; set; } = "Stock_Movement_ID";
    public string? OverrideSourceSelect { get => null; }
    /// <summary>
    /// Keeps only rows whose movement date falls on or after the date that replaces the
    /// #movementDate# token; the comparison is on whole dates, so the time of day is ignored.
    /// </summary>
    public string? CustomWhereFilter { get; set; } = "Date(movement_date)>=Date('#movementDate#')";
    /// <summary>
    /// Ascending primary-key order gives the source rows the same order on every read.
    /// </summary>
    public string? CustomOrderBy { get; set; } = " stock_movement_id asc ";
    /// <summary>
    /// Always null for this mapping.
    /// </summary>
    public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>> CheckExistsInTargetAsync => null;

    public Action<NpgsqlDataReader, long> AddToMapping { get; set; }

    /// <summary>
    /// Returns Error when the lookup fails or finds no id; otherwise it returns a
    /// Result&lt;long&gt; made by Result.Failed with an empty message, carrying the highest
    /// existing target id as its Value.
    /// </summary>
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint => async (sqlHelper, pgHelper, dataSource, cancellationToken) =>
     {
         // Uses SQL Server TOP(1) with descending order to fetch the single largest id instead of
         // reading every row.
         var sql = "Select Top(1) stock_movement_id from stock_movement order by stock_movement_id desc";

         var lastRecord = await sqlHelper.ExecuteSqlReaderAsync(sql, "Get last record from target table.", (reader) =>
         {
             // An empty table never reaches Read, so the callback gives 0 instead of a value.
             if (reader.HasRows)
             {
                 reader.Read();
                 return reader.GetInt64(0);
             }
             return 0;
         }, cancellationToken);

         // A 0 from an empty table is handled like a failed query, so an empty target gives Error
         // with value 0.
         if (!lastRecord.Success || lastRecord.Value == 0)
             return Result<long>.Error("Unable to verify last target row.", null, 0);

         return Result<long>.Failed("", null, lastRecord.Value);

     };

    public StockMovement()
    {
        // Each entry pairs a source column with its target column. An entry with no transformFunc
        // sets only that name pairing, while one with a transformFunc gets the raw source value
        // and returns target text, with the literal "NULL" used for missing values.
        ColumnConversions = [
            new (sourceColumnName: "stock_movement_id", targetColumnName: "Stock_Movement_ID"),
            new (sourceColumnName: "movement_date", targetColumnName: "Movement_Date"),
            new (sourceColumnName: "item_stock_type_id", targetColumnName: "Item_Stock_Type_ID", transformFunc: inData =>
            {
                // Enum.TryParse with ignoreCase accepts both a member name in any case and a plain
                // number; a number such as "5" parses even if no member has that value, and then
                // goes to _convertItemStockType. Null or unparseable input becomes "NULL".
                ItemStockType? itemStockType = inData == null ? null : (Enum.TryParse<ItemStockType>(inData.ToString(), true, out ItemStockType parsed) ? parsed : null);
                return itemStockType == null ? "NULL" : ExportHandler._convertItemStockType(itemStockType.Value);
            }
            ),
            new (sourceColumnName: "stock_in", targetColumnName: "Stock_In"),
            new (sourceColumnName: "stock_out", targetColumnName: "Stock_Out"),
            new (sourceColumnName: "source_document_id", targetColumnName: "Source_Document_ID"),
            new (sourceColumnName: "source_document_type_id", targetColumnName: "Source_Document_Type_ID", transformFunc: inData =>
            {
                if (inData == null) return "NULL";
                SourceDocumentType? sourceDocumentType = inData == null ? null : (Enum.TryParse<SourceDocumentType>(inData.ToString(), true, out SourceDocumentType parsed) ? parsed : null);

                if (sourceDocumentType == null) return "NULL";
                // Each listed document type gets a fixed target code from "1" to "50", plus "52"
                // for Stock_Transfer_On_Account; no member here gives "51". Any other parsed value
                // falls to the default arm and gives "NULL".
                return sourceDocumentType switch
                {
                    SourceDocumentType.Other => "1",
                    SourceDocumentType.Quote => "2",
                    SourceDocumentType.Quote_Line => "3",
                    SourceDocumentType.Order => "4",
                    SourceDocumentType.Order_Line => "5",
                    SourceDocumentType.Sales_Invoice => "6",
                    SourceDocumentType.Sales_Invoice_Line => "7",
                    SourceDocumentType.Sales_Credit_Note => "8",
                    SourceDocumentType.Sales_Credit_Note_Line => "9",
                    SourceDocumentType.Sales_Voided => "10",
                    SourceDocumentType.Sales_Proforma => "11",
                    SourceDocumentType.Sales_Proforma_Line => "12",
                    SourceDocumentType.Goods_Received_Note => "13",
                    SourceDocumentType.Goods_Received_Note_Line => "14",
                    SourceDocumentType.Purchase_Order => "15",
                    SourceDocumentType.Purchase_Order_Line => "16",
                    SourceDocumentType.Purchase_Invoice => "17",
                    SourceDocumentType.Purchase_Invoice_Line => "18",
                    SourceDocumentType.Purchase_Credit_Note => "19",
                    SourceDocumentType.Purchase_Credit_Note_Line => "20",
                    SourceDocumentType.Purchase_Voided => "21",
                    SourceDocumentType.Quote_to_Order => "22",
                    SourceDocumentType.Order_to_Invoice => "23",
                    SourceDocumentType.Quote_to_Invoice => "24",
                    SourceDocumentType.Purchase_Order_to_GRN => "25",
                    SourceDocumentType.Purchase_Order_to_Purchase_Invoice => "26",
                    SourceDocumentType.Sales_Credit_Return => "27",
                    SourceDocumentType.Sales_Credit_Return_Line => "28",
                    SourceDocumentType.Stock_Transfer => "29",
                    SourceDocumentType.Stock_Transfer_Line => "30",
                    SourceDocumentType.Cash_Count => "31",
                    SourceDocumentType.Batch_Completion => "32",
                    SourceDocumentType.Batch_Dissassembly => "33",
                    SourceDocumentType.Production_Document => "34",
                    SourceDocumentType.Production_Document_Line => "35",
                    SourceDocumentType.Item_BOM_Line => "36",
                    SourceDocumentType.Sales_Credit_Note_To_Sales_Returns => "37",
                    SourceDocumentType.Sales_Credit_Return_To_Sales_Credit_Note => "38",
                    SourceDocumentType.Purchase_Credit_Note_To_Purchase_Return => "39",
                    SourceDocumentType.Purchase_Credit_Return_To_Purchase_Credit_Note => "40",
                    SourceDocumentType.Online_Order => "41",
                    SourceDocumentType.Online_Order_Line => "42",
                    SourceDocumentType.Online_Order_To_Quote => "43",
                    SourceDocumentType.Online_Order_To_Order => "44",
                    SourceDocumentType.Sales_Invoice_On_Account => "45",
                    SourceDocumentType.Sales_Invoice_Line_On_Account => "46",
                    SourceDocumentType.Shift => "47",
                    SourceDocumentType.Purchase_Credit_Note_To_Purchase_Return_No_Invoice => "48",
                    SourceDocumentType.Purchase_Credit_Return_To_Purchase_Credit_Note_No_Invoice => "49",
                    SourceDocumentType.Lot_Line => "50",
                    SourceDocumentType.Stock_Transfer_On_Account => "52",
                    _ => "NULL"
                };
            }),
            new (sourceColumnName: "reason", targetColumnName: "Reason"),
            new (sourceColumnName: "notes", targetColumnName: "Notes"),
            new (sourceColumnName: "application_user_id", targetColumnName: "System_User_ID",
                transformFunc: inData =>
                {
                    // Unlike the enum columns, a null user id returns null here rather than the
                    // "NULL" string.
                    if (inData == null) return null;
                     // Cache keys are (entity name, source id text) pairs, so the id "12" becomes
                     // ("SystemUsers", "12"). A hit writes the new id, and a miss passes the
                     // source id through unchanged.
                     var key = Tuple.Create("SystemUsers", inData?.ToString() ?? "");

                    if (ExportHandler._mappingCache.TryGetValue(key, out var newId))
                        return newId.ToString();
                    else
                        return inData?.ToString() ?? "";

                }),
            new (sourceColumnName: "stock_holding_group_id", targetColumnName: "Stock_Holding_Group_ID", transformFunc: inData =>
            {
                // Same parse-then-convert rule as the item stock type column: null or unparseable
                // input gives "NULL", and anything else goes through _convertStockHoldingGroup.
                StockHoldingGroup? stockHoldingGroup = inData == null ? null : (Enum.TryParse<StockHoldingGroup>(inData.ToString(), true, out StockHoldingGroup parsed) ? parsed : null);
                return stockHoldingGroup == null ? "NULL" : ExportHandler._convertStockHoldingGroup(stockHoldingGroup.Value);
            }),
            new (sourceColumnName: "product_id", targetColumnName: "Product_ID",
                transformFunc: inData =>
                {
                    if (inData == null) return null;
                    // Uses the "Product" key space of the same cache, so product ids and user ids
                    // with equal text never collide.
                    var key = Tuple.Create("Product", inData?.ToString() ?? "");

                    if (ExportHandler._mappingCache.TryGetValue(key, out var newId))
                        return newId.ToString();
                    else
                        return inData?.ToString() ?? "";

                }),
            new (sourceColumnName: "store_id", targetColumnName: "Store_ID", transformFunc: inData =>
            {
               // The source store_id is ignored, so every exported row gets the single store id
               // held in ExportHandler.StoreId.
               return ExportHandler.StoreId.ToString();
            }),
             new (sourceColumnName: "stock_item_id", targetColumnName: "Stock_Item_ID", transformFunc: inData =>
            {
                // Searches the tracking list from the start on every row and takes the first entry
                // whose PhoenixStockItemId equals the source value converted to long. A match
                // writes its CashPosStockItemId, and with no match the source id is written
                // unchanged.
                var item = ExportHandler.StockItemTrackingList.FirstOrDefault(i => i.PhoenixStockItemId == Convert.ToInt64(inData));
                return item == null ? inData.ToString() : item.CashPosStockItemId.ToString();
            }),
            new (sourceColumnName: "prev_count_val", targetColumnName: "Prev_Count_Val"),
            new (sourceColumnName: "new_count_val", targetColumnName: "New_Count_Val"),
        ];
    }
}
