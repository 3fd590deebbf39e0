/*
 * Defines how lay-bye payment rows are copied from the PostgreSQL table main.lay_bye_payments into
 * the Lay_Bye_Payment target. Six columns are mapped, rows are filtered by payment date and read
 * in id order. ValidateAndGetStartingPoint reads the highest id already in the target through
 * SqlServerHelper. The two foreign-key converters translate source ids through the shared
 * ExportHandler._mappingCache, so they can only translate an id after the matching CashierSession
 * or LayBye entry is in that cache.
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

namespace CashPosExport.TableMappings;

internal sealed class LayByePayment : IMappingDefinition, IStatistics
{
    public string Key => "LayByePayment";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName => "main.lay_bye_payments";
    public string Schema => "main";
    public string TargetTableName { get; set; } = "Lay_Bye_Payment";
    public string SourcePrimaryKey => "lay_bye_payment_id";
    public string TargetPrimaryKey { get; set; } = "Lay_Bye_Payment_ID";
    /// <summary>
    /// The filter compares calendar dates, so a payment made late in the evening of the start day
    /// still passes.
    /// </summary>
    public string CustomWhereFilter { get; set; } = "date(date_paid)>= date('#start#')";
    public string CustomOrderBy { get; set; } = " lay_bye_payment_id asc";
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
    /// Queries the target with T-SQL and returns Error when the query fails or when it yields 0.
    /// Otherwise lastId is passed as the third argument of Result&lt;long&gt;.Failed, with an empty
    /// message.
    /// </summary>
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint => async (SqlServerHelper sqlHelper, PostgresSqlHelper pgHelper, NpgsqlDataSource dataSource, CancellationToken cancellationToken) =>
    {
        // The table name is written into this query, so changing TargetTableName does not change
        // the table read here.
        var sql = "Select Top(1) lay_bye_payment_id from Lay_Bye_Payment order by lay_bye_payment_id desc";
        var lastRecordResult = await sqlHelper.ExecuteSqlReaderAsync(sql, "Get last record from target table.", reader =>
        {
            // HasRows is checked first, so an empty target yields 0 instead of calling GetInt64
            // with no current row. That 0 then takes the Error branch below.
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

    public LayByePayment()
    {
        ColumnConversions =
            [
                new("lay_bye_payment_id", "Lay_Bye_Payment_ID"),//Identity
                                                    new("date_paid", "Date_Paid"),//datetime
                                                    new("amount_paid", "Amount_Paid"),//money
                                                    new("cashier_session_id", "Cashier_Session_ID", InData =>
                                                    {
                                                        // A database null becomes the text NULL. This is the
                                                        // same text written when the session id has no cache
                                                        // entry, and it differs from the C# null that some
                                                        // other mappings return.
                                                        if (InData is null)
                                                        {
                                                            return "NULL";
                                                        }
                                                        string phoenixId= InData?.ToString() ?? "";

                                                        // Tuple keys compare by value, so a new
                                                        // Tuple.Create("CashierSession", id) finds an entry
                                                        // stored under the same pair. For example, source id
                                                        // 12 cached as 340 writes "340", while an uncached
                                                        // 12 writes "NULL".
                                                        return ExportHandler._mappingCache.TryGetValue(Tuple.Create("CashierSession", phoenixId), out var sessionId) ? sessionId.ToString() : "NULL";

                                                    }),//Cashier_Session_ID/CashierSession, int
                                                    new("lay_bye_id", "Lay_Bye_ID", InData =>
                                                    {
                                                        if (InData is null)
                                                        {
                                                            return "NULL";
                                                        }
                                                        string phoenixId= InData?.ToString() ?? "";

                                                        // Unlike the session lookup, a missing LayBye entry
                                                        // keeps the source id itself. Convert.ToInt64 runs
                                                        // before the lookup, so a value that is not an
                                                        // integer string throws FormatException even when
                                                        // the cache holds it.
                                                        return ExportHandler._mappingCache.GetValueOrDefault(Tuple.Create("LayBye", phoenixId),Convert.ToInt64(phoenixId)).ToString();

                                                    }),//Lay_Bye_ID/LayBye int
                                                    new("refunded", "Refunded"),//boolean
                        ];
    }
}
