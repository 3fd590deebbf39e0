/*
 * Copies positive stock counts from main.stock_item_counts into Stock_Item_Count. Stock item and
 * holding group ids are remapped, and every row is stamped with the configured store id.
 * CheckExistsInTargetAsync looks for a target row with the same converted stock item and holding
 * group; when one exists, it overwrites that row's stock_count in place and returns true, and it
 * returns false when none is found. Both the conversions and the existence check depend on
 * StockItemTrackingList and _convertStockHoldingGroup, so the lookup key matches what was
 * inserted. ValidateAndGetStartingPoint reads the largest key already in the target.
 */
using System.Data;
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Npgsql;
using VelraRel.Model;

namespace CashPosExport.TableMappings;

class StockItemCount : IMappingDefinition, IStatistics
{
    public bool ResetSequence => true;
    public string Key { get; } = "StockItemCount";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName { get;  } = "main.stock_item_counts";
    public string Schema { get;} = "main";
    public string SourcePrimaryKey { get;  } = "stock_item_count_id";
    public List<ColumnConversionDefinition> ColumnConversions { get; private set; }
    public DateTime? ProcessingStartTime { get; set; } = null;
    public DateTime? ProcessingEndDateTime { get; set; } = null;
    public TimeSpan? ProcessingDuration { get; set; } = null;
    public int TotalRecordsInserted { get; set; } = 0;
    public int RecordsPerPage { get; set; } = 0;
    public int PagesProcessed { get; set; } = 0;
    public int TotalPages { get; set; } = 0;
    public int TotalRecords { get; set; } = 0;
    public List<string> CustomPostSqlCommands { get; set; }=null;
    public string TargetTableName { get; set; } = "Stock_Item_Count";
    public string TargetPrimaryKey { get; set; } = "Stock_item_Count_Id";
    /// <summary>
    /// Rows whose count is zero or negative are never selected.
    /// </summary>
    public string CustomWhereFilter { get; set; } = "stock_count>0";

    public List<Tuple<string, Func<NpgsqlDataReader,string>>> CustomManualInserts { get; } = null;
    public long LastIdentityValue { get; set; }

    public string OverrideSourceSelect { get; } = null;
    public string CustomOrderBy { get; set; } = " stock_item_count_id asc";
    public StockItemCount()
    {
        ColumnConversions = new()
        {
            new("stock_item_count_id", "Stock_Item_Count_ID"),
            new ("stock_item_id","Stock_Item_ID",inData =>
            {
                // Swaps the source id for the tracked CashPosStockItemId when one exists,
                // otherwise keeps the source id as text.
                return ExportHandler.StockItemTrackingList.FirstOrDefault(i => i.PhoenixStockItemId == Convert.ToInt64(inData)) is {} result ?result.CashPosStockItemId.ToString() :inData.ToString();
            }),
            new("stock_holding_group_id", "Stock_Holding_Group_ID", inData => inData!=null? Enum.TryParse<StockHoldingGroup>(inData.ToString(), true, out var stockHoldingGroup) ?ExportHandler._convertStockHoldingGroup(stockHoldingGroup):"NULL":"NULL" ),
            new("stock_count", "Stock_Count"),
            new("store_id", "Store_ID", inData => ExportHandler.StoreId.ToString())
        };
    }
    
    public Func<SqlServerHelper, Microsoft.Data.SqlClient.SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool> >> CheckExistsInTargetAsync { get; } = async (sqlHelper,sqlConnection, reader, cancellationToken) =>
    {
        // Reads the raw source ids, which are then remapped the same way the column conversions
        // remap them, so the query matches inserted rows.
        var stockItemId = reader.GetInt64("stock_item_id");
        var stockHoldingGroup = reader.GetFieldValue<StockHoldingGroup>("stock_holding_group_id");

        var trackingRecord = ExportHandler.StockItemTrackingList.FirstOrDefault(i =>  i.PhoenixStockItemId == stockItemId);
        
        // Falls back to the source id when no tracking entry exists, mirroring the stock_item_id
        // conversion.
        var cashPosStockItemId = trackingRecord == null?  stockItemId :trackingRecord.CashPosStockItemId ;

        var convertedStockHoldingGroup = ExportHandler._convertStockHoldingGroup(stockHoldingGroup);
        
        // The pair of stock item and holding group identifies a count row, and Top(1) takes one
        // match if several exist.
        var validationSqlCommand = $"Select Top(1) stock_item_count_id from Stock_Item_Count where stock_item_id = {cashPosStockItemId} and stock_holding_group_id={convertedStockHoldingGroup}";
                           
        var checkTargetTable = await sqlHelper.ExecuteSqlScalarAsync(
            validationSqlCommand,
            "Check if record exists in target table.",
            cancellationToken);
        
        if (!checkTargetTable.Success)
        {
            return Result<bool>.Error("Error checking if stock item count record exists in target table.");
        }

        // A null scalar means no matching row, so the record is reported as not present.
        if (checkTargetTable.Value == null)
        {
            return Result<bool>.Successful(false);
        }
        
        var targetUniqueId = Convert.ToInt64(checkTargetTable.Value);
        
        // Only stock_count changes, and the matched row keeps its key and other columns. For
        // example, a source count of 5 sets stock_count to 5 on the row found above.
        var updateTargetTableSql = 
            $"Update Stock_Item_Count set stock_count = {reader.GetInt32("stock_count")} where stock_item_count_id = {targetUniqueId};";
                           
        var updateTargetTable = await sqlHelper.ExecuteSqlNonQueryAsync(
            updateTargetTableSql,
            "Update stock count in target table.",
            cancellationToken);
        
        if (!updateTargetTable)
        {
            return Result<bool>.Error("Error updating stock count in target table.");
        }
        
        // True signals that the record already existed and its count has been updated.
        return Result<bool>.Successful(true);
    };
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint { get; } =
        async (sqlHelper, pgHelper, dataSource, cancellationToken) =>
        {
            var validationSqlCommand = "Select Top(1) stock_item_count_id from Stock_Item_Count order by stock_item_count_id desc";
                           
            var result = await sqlHelper.ExecuteSqlReaderAsync<long>(
                validationSqlCommand,
                "Get last record from target table.",
                reader =>
                {
                    // An empty target table yields 0 here instead of a read error.
                    if (reader.HasRows)
                    {
                        reader.Read();
                        return reader.GetInt64(0);
                    }
                    else
                    {
                        return 0;
                    }
                },
                cancellationToken);
        
            // Only a failed query is an error here. An empty target passes through with 0, unlike
            // the StockCostLog check.
            if (!result.Success)
            {
                return Result<long>.Error("Unable to verify last target row.");
            }
        
            long targetMaxRecordToMatch = result.Value;

          

            // The largest target key, or 0 for an empty table, is returned as the result's value.
            return Result<long>.Failed("", null, targetMaxRecordToMatch);
        };

    public Action<NpgsqlDataReader,long> AddToMapping { get; set; }
}
