/*
 * Describes the copy of PostgreSQL main.trading_days rows into the SQL Server Trading_Day table,
 * limited to trading dates on or after a start date. The constructor lists the column conversions,
 * and the user id is translated through ExportHandler._mappingCache entries stored under the
 * SystemUsers key. CheckExistsInTargetAsync matches a source row first by id and date, then by
 * date alone, and reports which target id the row corresponds to. ValidateAndGetStartingPoint
 * reads the highest Trading_Day_ID already present.
 */
using System.Collections.Concurrent;
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;

namespace CashPosExport.TableMappings;

class TradingDay : IMappingDefinition, IStatistics
{
    public bool ResetSequence => true;

    public string Key => "Trading_Day";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName => "main.trading_days";
    public string Schema { get; } = "main";
    public string TargetTableName { get; set; } = "Trading_Day";
    public string SourcePrimaryKey => "trading_day_id";
    public string TargetPrimaryKey { get; set; } = "Trading_Day_Id";
    /// <summary>
    /// The #start# token is not a date, so this filter becomes valid SQL only once that token is
    /// replaced. Date() on both sides drops the time of day, so any time on the start date itself
    /// is included.
    /// </summary>
    public string? CustomWhereFilter { get; set; } = "Date(trading_date)>= Date('#start#')";
    public string? CustomOrderBy { get; set; } = " trading_day_id ASC";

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
    public List<Tuple<string, Func<NpgsqlDataReader, string>>>? CustomManualInserts { get; }
    public long LastIdentityValue { get; set; }
    public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>>? CheckExistsInTargetAsync => async (sqlHelper, sqlConnection, dataReader, cancellationToken) =>
    {

        // The source row must supply trading_day_id and trading_date. The date is sent as
        // yyyy-MM-dd text, which drops any time of day.
        var tradingDayId = dataReader.GetInt64(dataReader.GetOrdinal("trading_day_id"));
        var tradingDate = dataReader.GetDateTime(dataReader.GetOrdinal("trading_date"));

        var result = await sqlHelper.ExecuteSqlScalarAsync("SELECT COUNT(0) FROM [TRADING_DAY] WHERE trading_date = @tradingDate and trading_day_id = @tradingDayId", sqlConnection, "Check for exist trading date.", cancellationToken,
            new SqlParameter("@tradingDate", tradingDate.ToString("yyyy-MM-dd")), new SqlParameter("@tradingDayId", tradingDayId));

        if (!result.Success)
        {
            return Result<bool>.Error(result.Message ?? "Unable to perform exists check.");
        }

        // The first query returns a count, so this holds 0 or the number of rows matching both id
        // and date, not an id.
        long existingTradingDayId = Convert.ToInt64(result.Value);
        //if tradingDayId is different, check for existing trading_date and use that
        if (existingTradingDayId == 0)
        {
            // With no exact match, the id of any target row with the same date is used instead. A
            // null scalar converts to 0 and is treated as no such row.
            result = await sqlHelper.ExecuteSqlScalarAsync("SELECT trading_day_id FROM [TRADING_DAY] WHERE trading_date = @tradingDate", sqlConnection, "Check for exist trading date.", cancellationToken,
                new SqlParameter("@tradingDate", tradingDate.ToString("yyyy-MM-dd")));

            if (!result.Success)
            {
                return Result<bool>.Error(result.Message ?? "Unable to perform exists check.");
            }
            existingTradingDayId = Convert.ToInt64(result.Value);

            // if it still does not match, just add what needs adding
            if (existingTradingDayId == 0)
            {

                return Result<bool>.Successful(false);
            }

            // The target's own id for that date is returned as text with true. For example, source
            // id 40 whose date is stored in the target under id 38 gives ("38", true).
            return Result<bool>.Successful(existingTradingDayId.ToString(), null, true);
        }

        // Id and date both matched, so the source id itself is returned.
        return Result<bool>.Successful(tradingDayId.ToString(), null, true);


    };
    /// <summary>
    /// Reads the highest Trading_Day_ID in the target. An empty table gives null and an error
    /// result; otherwise that id comes back as the value of a Failed result with an empty message.
    /// </summary>
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>>? ValidateAndGetStartingPoint => async (sqlHelper, pgHelper, dataSource, cancellationToken) =>
    {
        var query = @"Select Top(1) trading_day_id,trading_date from Trading_day order by trading_day_id desc";

        var result = await sqlHelper.ExecuteSqlReaderAsync<CheckTradingDayDto>(query, "Get last record from target table.", (reader) =>
        {
            if (reader.HasRows)
            {
                reader.Read();
                return new CheckTradingDayDto(reader.GetInt64(0), reader.GetDateTime(1));
            }
            return null;
        }, cancellationToken);

        if (!result.Success || result.Value == null)
        {
            return Result<long>.Error("Unable to verify last target row.");
        }
        var lastIds = result.Value;
        return Result<long>.Failed("", null, lastIds.TradingDayId);
    };

    public string? OverrideSourceSelect { get; }
    public Action<NpgsqlDataReader, long>? AddToMapping { get; set; }


    public TradingDay()
    {
        ColumnConversions = new List<ColumnConversionDefinition>
        {
          new ColumnConversionDefinition(
                sourceColumnName: "trading_day_id",
                targetColumnName: "Trading_Day_ID"),
            new ColumnConversionDefinition(
                sourceColumnName: "application_user_id",
                targetColumnName: "System_User_ID",
                transformFunc: (inData) =>
              {
                  if (inData == null)
                      return null;
                  // Source user ids are looked up under the key ("SystemUsers", id text), using
                  // the same string as SystemUsers.Key. A null user stays null, a cached id (for
                  // example 17 stored as 5) gives "5", and an id with no cache entry falls back to
                  // "2".
                  if (ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers", inData.ToString()??""), out var systemUserId))
                  {
                      return systemUserId.ToString();
                  }
                  return "2";
              }),
            new ColumnConversionDefinition(
                sourceColumnName: "completed_date",
                targetColumnName: "Completed_Date"),
            new ColumnConversionDefinition(
                sourceColumnName: "store_id",
                targetColumnName: "Store_ID"),
            new ColumnConversionDefinition(
                sourceColumnName: "trading_date",
                targetColumnName: "Trading_Date"),
            new ColumnConversionDefinition(
                sourceColumnName: "trading_locked",
                targetColumnName: "Trading_Locked"),
            new ColumnConversionDefinition(
                sourceColumnName: "day_end_started",
                targetColumnName: "Day_End_Started"),
            new ColumnConversionDefinition(
                sourceColumnName: "day_end_completed",
                targetColumnName: "Day_End_Completed"),
            new ColumnConversionDefinition(
                sourceColumnName: "day_end_success",
                targetColumnName: "Day_End_Success"),
            new ColumnConversionDefinition(
                sourceColumnName: "last_error",
                targetColumnName: "Last_Error"),
            new ColumnConversionDefinition(
                sourceColumnName: "day_end_upload_complete",
                targetColumnName: "Day_End_Upload_Complete"),
             new ColumnConversionDefinition(
                sourceColumnName: "day_end_user_session_id",
                targetColumnName: "Day_End_User_Session_ID"),
             new ColumnConversionDefinition(
                sourceColumnName: "initial_day_end_start",
                targetColumnName: "InitialDayendStart"),


        };
    }
}
