/*
 * Describes how rows of main.stock_cost_logs are copied into the Stock_Cost_Log table: source and
 * target names, key columns, a date filter, an ordering, and per-column conversions applied to
 * each reader row. The stock item and user columns are remapped through lookups held by
 * ExportHandler, so those lookups need to be filled before any row is converted.
 * ValidateAndGetStartingPoint reads the highest key already present in the target and hands it
 * back in its result.
 */
using CashPosExport.DataObjects;
using CashPosExport.Interfaces;
using CashPosExport.Helpers;

namespace CashPosExport.TableMappings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;

class StockCostLog : IMappingDefinition, IStatistics
{
    public bool ResetSequence => true;
    public string Key { get;  } = "StockCostLog";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName { get; } = "main.stock_cost_logs";
    public string Schema { get; } = "main";
    public string SourcePrimaryKey { get; } = "stock_cost_log_id";
    public List<ColumnConversionDefinition> ColumnConversions { get; private set; }
    public DateTime? ProcessingStartTime {get; set; } = null;
    public DateTime? ProcessingEndDateTime {get; set; } = null;
    public TimeSpan? ProcessingDuration {get; set; } = null;
    public int TotalRecordsInserted { get; set; } = 0;
    public int RecordsPerPage { get; set; } = 0;
    public int PagesProcessed { get; set; } = 0;
    public int TotalPages { get; set; } = 0;
    public int TotalRecords { get; set; } = 0;
    
    public List<string> CustomPostSqlCommands { get; set; }
    public string TargetTableName { get; set; } = "Stock_Cost_Log";
    public string TargetPrimaryKey { get; set; } = "Stock_Cost_Log_ID";
    /// <summary>
    /// Date() strips the time on both sides, so a row created at any time on the start day matches
    /// the filter.
    /// </summary>
    public string CustomWhereFilter { get; set; } = "Date(created) >= Date('#start#')";

    public List<Tuple<string, Func<NpgsqlDataReader,string>>> CustomManualInserts { get; } = null;
    public long LastIdentityValue { get; set; }

    public string OverrideSourceSelect { get; } = null;
    /// <summary>
    /// Ascending key order lines up with the starting-point query below, which looks for the
    /// largest key in the target.
    /// </summary>
    public string CustomOrderBy { get; set; } = " stock_cost_log_id asc";
    public StockCostLog()
    {
        ColumnConversions = new()
        {
            new("stock_cost_log_id", "Stock_Cost_Log_ID"),
            new ("stock_item_id","Stock_Item_ID",inData =>
            {
                // Finds the tracking entry whose PhoenixStockItemId equals the source value and
                // writes that entry's CashPosStockItemId. With no match, the source id passes
                // through unchanged: 42 with no entry stays "42".
                return ExportHandler.StockItemTrackingList.FirstOrDefault(i => i.PhoenixStockItemId == Convert.ToInt64(inData)) is {} result ?result.CashPosStockItemId.ToString() :inData.ToString();
            }),
            new ("application_user_id",
                "System_User_ID",
                inData => inData == null
                    ? null
                    : ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers", inData?.ToString() ?? "" ), out var cashPosUser)
                    ?cashPosUser.ToString()
                    : inData?.ToString() ?? ""
            ),
            new ("reason", "Reason"),
            new ("old_cost", "Old_Cost"),
            new ("new_cost", "New_Cost"),
            new("created", "Created"),

        };
    }
    
    public Func<SqlServerHelper, Microsoft.Data.SqlClient.SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>> CheckExistsInTargetAsync { get; }
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint { get; } =
        async (sqlHelper, pgHelper, dataSource, cancellationToken) =>
        {
            // Top(1) with descending order returns only the single largest key already in the
            // target table.
            var validationSqlCommand = "Select Top(1) stock_cost_log_id from Stock_Cost_Log order by stock_cost_log_id desc";
                           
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
        
            // A failed query and an empty target, where the value is 0, both end in the same error
            // result.
            if (!result.Success || result.Value == 0)
            {
                return Result<long>.Error("Unable to verify last target row.");
            }
        
            long targetMaxRecordToMatch = result.Value;

          

            // The highest target key found above travels back as the result's value.
            return Result<long>.Failed("", null, targetMaxRecordToMatch);
        };

    public Action<NpgsqlDataReader,long> AddToMapping { get; set; }
}
