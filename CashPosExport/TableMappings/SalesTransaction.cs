/*
 * Defines how sales transaction rows are copied from main.sales_transactions into
 * Sales_Transaction, keeping rows created on or after the start date, in id order.
 * ValidateAndGetStartingPoint reads the highest id already in the target. Converters rewrite
 * cashier session, user and customer ids through ExportHandler._mappingCache, turn type and status
 * text into target ids by parsing them as Model enums, and replace the store with
 * ExportHandler.StoreId. An uncached session id becomes null, while unmapped user and customer ids
 * keep their source value.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;
using Model = VelraRel.Model;

namespace CashPosExport.TableMappings;

internal sealed class SalesTransaction : IMappingDefinition, IStatistics
{
    public string Key => "SalesTransaction";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName => "main.sales_transactions";
    public string Schema => "main";
    public string TargetTableName { get; set; } = "Sales_Transaction";
    public string SourcePrimaryKey => "Sales_Transaction_ID";
    public string TargetPrimaryKey { get; set; }
    /// <summary>
    /// The filter compares only the date part of created, so completion time has no effect on which
    /// rows are picked.
    /// </summary>
    public string CustomWhereFilter { get; set; } = " Date(created) >= Date('#start#')";
    public string CustomOrderBy { get; set; } = " sales_transaction_id asc";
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
    public List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts { get; set; }
    public long LastIdentityValue { get; set; }
    public string? OverrideSourceSelect => null;
    /// <summary>
    /// Reads the top Sales_Transaction id with T-SQL. A failed query, an empty table or a top id of
    /// 0 returns Error. Any other id is passed as the third argument of Result&lt;long&gt;.Failed,
    /// with an empty message.
    /// </summary>
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint => async (SqlServerHelper sqlHelper, PostgresSqlHelper pgHelper, NpgsqlDataSource dataSource, CancellationToken cancellationToken) =>
    {
        // The table name is written into the query and does not follow TargetTableName.
        var sql = "Select Top(1) sales_transaction_id from Sales_Transaction order by sales_transaction_id desc";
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

    public SalesTransaction()
    {
        ColumnConversions =
            [
                                                    new("sales_transaction_id", "Sales_Transaction_ID"),//Identity
                                                    new("created", "Created"),//datetime
                                                    new("completed", "Completed"),//datetime
                                                    new("cashier_session_id", "Cashier_Session_ID", inData =>{
                                                        // A null session, and also a session id missing from
                                                        // the cache, both write a C# null here rather than
                                                        // the text NULL.
                                                        if (inData is null)
                                                        {
                                                            return null;
                                                        }

                                                        string data = inData?.ToString() ?? "";
                                                        return ExportHandler._mappingCache.TryGetValue(Tuple.Create("CashierSession", data), out var sessionId) ? sessionId.ToString() : null;

                                                    }),//Session_ID, int
                                                    new ("discount_percentage", "Discount_Percentage" ),//decimal(18,6)
                                                    new("discount_authorizer_id", "Discount_Authorizer_ID", inData=>{
                                                        if (inData is null)
                                                        {
                                                            return null;
                                                        }

                                                        // A discount authorizer is looked up under
                                                        // "SystemUsers". A miss passes the source id
                                                        // through, so an unmapped user keeps its original
                                                        // number in the target.
                                                        if (ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers", inData?.ToString()??""), out var value))
                                                        {
                                                            return value.ToString();
                                                        }
                                                        return inData?.ToString() ?? "";
                                                    }),
                                                    new("transaction_number", "Transaction_Number"),//int
                                                    new("sales_person_id", "Sales_Person_ID", inData=>{
                                                        if (inData is null)
                                                        {
                                                            return null;
                                                        }

                                                        // The same "SystemUsers" key serves sales people, so
                                                        // one cached user translates identically in both
                                                        // columns.
                                                        if (ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers", inData?.ToString()??""), out var value))
                                                        {
                                                            return value.ToString();
                                                        }
                                                        return inData?.ToString() ?? "";
                                                    }),
                                                    new("customer_id", "Client_ID", InData =>
                                                    {
                                                        if (InData is null)
                                                        {
                                                            return null;
                                                        }
                                                        string phoenixId= InData?.ToString() ?? "";

                                                        // A missing "Customers" entry falls back to the
                                                        // source id parsed as a long. Convert.ToInt64 runs
                                                        // before the lookup, so non-numeric text throws
                                                        // FormatException even when a mapping exists.
                                                        return ExportHandler._mappingCache.GetValueOrDefault(Tuple.Create("Customers", phoenixId),Convert.ToInt64(phoenixId)).ToString();

                                                    }),//Client_ID/Customers
                                                    new("transaction_total", "Transaction_Total"),//money
                                                    new("vat_total", "Vat_Total"),//money
                                                    new("vat_percentage", "Vat_Percentage"),//decimal(18,6)
                                                    new("amount_tendered", "Amount_Tendered"),//money
                                                    new("sales_transaction_type_id", "Sales_Transaction_Type_ID", inData=>{
                                                        // A null type writes the text NULL, while every
                                                        // non-null value, parsed or not, produces a number.
                                                        if (inData is null)
                                                        {
                                                            return "NULL";
                                                        }
                                                        // Enum.TryParse ignores case and also accepts
                                                        // numeric text. So "wholesale" gives 2, and a number
                                                        // with no named member parses successfully but
                                                        // reaches the default arm and gives 1. Text that
                                                        // fails to parse also gives 1.
                                                        var parsed =   Enum.TryParse(inData.ToString(), true,out Model.SalesTransactionType result);
                                                        return parsed ? (result switch
                                                        {
                                                            Model.SalesTransactionType.Retail=> 1,
                                                            Model.SalesTransactionType.Wholesale=> 2,
                                                            Model.SalesTransactionType.Quote=> 3,
                                                            _=> 1
                                                        }).ToString() : "1";
                                                    }),
                                                    new("sales_status_id", "Sales_Status_ID", inData=>{
                                                        if (inData is null)
                                                        {
                                                            return "NULL";
                                                        }
                                                        // Parsing works as for the transaction type: case is
                                                        // ignored, a null status writes NULL, and unparsable
                                                        // text falls back to 1.
                                                        var parsed =   Enum.TryParse(inData.ToString(), true,out Model.SalesStatus result);
                                                        // Several source statuses share one target id.
                                                        // LayBye, PartialLayByeCancelled, LayByeCompleted
                                                        // and PartialLayByeCompleted all become 4, and
                                                        // PartialLayBye and LayByeCancelled both become 5,
                                                        // so the target value alone cannot tell them apart.
                                                        // Any other parsed member becomes 1.
                                                        return parsed ? (result switch
                                                        {
                                                            Model.SalesStatus.Completed=> 1,
                                                            Model.SalesStatus.LayBye => 4,//fully
                                                            Model.SalesStatus.PartialLayBye=> 5,
                                                            Model.SalesStatus.LayByeCancelled=> 5,
                                                            Model.SalesStatus.PartialLayByeCancelled=> 4,
                                                            Model.SalesStatus.LayByeCompleted=> 4,
                                                            Model.SalesStatus.PartialLayByeCompleted => 4,
                                                            Model.SalesStatus.Cancelled => 9,
                                                            Model.SalesStatus.Pending => 7,
                                                            Model.SalesStatus.Parked => 6,
                                                            _=> 1
                                                        }).ToString() : "1";
                                                    }),
                                                    new("store_id", "Store_ID", inData =>
                                                    {
                                                        // The source store is discarded, and every exported
                                                        // transaction is stamped with ExportHandler.StoreId.
                                                        return ExportHandler.StoreId.ToString();
                                                    }),

                                                    new("reason", "Reason"),//text
                        ];
    }
}
