/*
 * Defines how price rows are copied from main.pricings into the Pricing target, keeping rows whose
 * from_date falls on or after the start date, in pricing_id order. Five columns copy across
 * unchanged. Product, user and stock item ids are translated through shared ExportHandler state,
 * and every row's Store_ID is replaced with ExportHandler.StoreId. ValidateAndGetStartingPoint
 * reads the highest Pricing id already in the target. Each id converter falls back to the
 * untranslated source id when it finds no mapping.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;

namespace CashPosExport.TableMappings;

internal sealed class Pricing : IMappingDefinition, IStatistics
{
    public string Key => "Pricing";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName => "main.pricings";
    public string Schema => "main";
    public string TargetTableName { get; set; } = "Pricing";
    public string SourcePrimaryKey => "pricing_id";
    public string TargetPrimaryKey { get; set; } = "Pricing_ID";
    /// <summary>
    /// Only the date part of from_date is compared, so a price starting at any time on the start
    /// day is included. to_date plays no part in the filter.
    /// </summary>
    public string CustomWhereFilter { get; set; } = "Date(from_date) >= Date('#start#')";
    public string CustomOrderBy { get; set; } = "pricing_id asc";
    public List<ColumnConversionDefinition> ColumnConversions { get; private set; }
    public bool ResetSequence => true;
    public DateTime? ProcessingStartTime { get; set; }
    public DateTime? ProcessingEndDateTime { get; set; }
    public TimeSpan? ProcessingDuration { get; set; }
    public int TotalRecordsInserted { get; set; } = 0;
    public int RecordsPerPage { get; set; } = 0;
    public int PagesProcessed { get; set; } = 0;
    public int TotalPages { get; set; } = 0;
    public int TotalRecords { get; set; } = 0;
    public List<string> CustomPostSqlCommands { get; set; }
    public List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts { get; }
    public long LastIdentityValue { get; set; }
    public string? OverrideSourceSelect => null;
    /// <summary>
    /// Returns Error when the query fails, when the target is empty, or when its top id is 0.
    /// Otherwise the id is passed as the third argument of Result&lt;long&gt;.Failed.
    /// </summary>
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint => async (SqlServerHelper sqlHelper, PostgresSqlHelper pgHelper, NpgsqlDataSource dataSource, CancellationToken cancellationToken) =>
    {
        // The query names the pricing table directly, independent of TargetTableName.
        var sql = "Select Top(1) pricing_id from pricing order by pricing_id desc";
        var lastRecordResult = await sqlHelper.ExecuteSqlReaderAsync(sql, "Get last record from target table.", reader =>
        {
            if (reader.HasRows)
            {
                reader.Read();
                return reader.GetInt64(0);
            }
            return 0L;
        }, cancellationToken);

        if (!lastRecordResult.Success || lastRecordResult.Value == 0)
        {
            return Result<long>.Error("Unable to verify last target row.");
        }
        else
        {
            var lastId = lastRecordResult.Value;
            return Result<long>.Failed("", null, lastId);

        }
    };
    public Action<NpgsqlDataReader, long> AddToMapping { get; set; }

    public Pricing()
    {
        ColumnConversions =
            [
                                                    new("pricing_id", "Pricing_ID"),//Identity
                                                    new("from_date", "From_Date"),//datetime
                                                    new("to_date", "To_Date"),//datetime
                                                    new("rrp", "RRP"),//money
                                                    new("product_id", "Product_ID", inData=>
                                                    {
                                                        // A null product id returns a C# null rather than
                                                        // the text NULL.
                                                        if (inData is null)
                                                        {
                                                            return null;
                                                        }

                                                        // The key is the pair ("Product", source id as
                                                        // text). A hit writes the mapped id; a miss writes
                                                        // the source id unchanged. For example, source 55
                                                        // cached as 9001 gives "9001", and an uncached 55
                                                        // gives "55".
                                                        if (ExportHandler._mappingCache.TryGetValue(Tuple.Create("Product", inData?.ToString()??""), out var value))
                                                        {
                                                            return value.ToString();
                                                        }

                                                        return inData?.ToString() ?? "";
                                                    }),//Product_ID, int
                                                    new("application_user_id", "System_User_ID", inData=>
                                                    {
                                                        if (inData is null)
                                                        {
                                                            return null;
                                                        }

                                                        // The source column application_user_id lands in
                                                        // System_User_ID, translated through the
                                                        // "SystemUsers" key with the same pass-through on a
                                                        // miss.
                                                        if (ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers", inData?.ToString()??""), out var value))
                                                        {
                                                            return value.ToString();
                                                        }

                                                        return inData?.ToString() ?? "";
                                                    }),//System_User_ID, int
                                                    new("stock_item_id", "Stock_Item_ID", inData=>
                                                    {
                                                        if (inData is null)
                                                        {
                                                            return null;
                                                        }

                                                        // This is a linear scan of StockItemTrackingList on
                                                        // every row, and Convert.ToInt64(inData) is
                                                        // re-evaluated for each element tested. If the list
                                                        // is empty, the predicate never runs. Otherwise a
                                                        // value that cannot convert to a long throws on the
                                                        // first comparison.
                                                        var stockItemDto = ExportHandler.StockItemTrackingList.FirstOrDefault(i=>i.PhoenixStockItemId == Convert.ToInt64(inData));
                                                        // With no tracked entry for this source id, the
                                                        // original id is written as it came in.
                                                        if (stockItemDto is null)
                                                        {
                                                            return inData.ToString();
                                                        }
                                                        
                                                        return stockItemDto.CashPosStockItemId.ToString();
                                                    }),//Stock_Item_ID, int
                                                    new("store_id", "Store_ID", inData=>
                                                    {
                                                        // The source value is ignored. Every row gets the
                                                        // single store id held on ExportHandler, even when
                                                        // the column is null.
                                                        return ExportHandler.StoreId.ToString();
                                                    }),//Store_ID
                                                    new("rrp_vat", "RRP_VAT"),//money
                        ];
    }
}
