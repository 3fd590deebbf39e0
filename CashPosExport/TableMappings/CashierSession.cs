/*
 * Copies cashier sessions from the PostgreSQL source table main.cashier_sessions into the SQL
 * Server target table Cashier_Session; the class is an IMappingDefinition that also carries
 * IStatistics counters. The constructor builds ColumnConversions, where plain pairs copy a column
 * and lambda entries rewrite the value, some of them through ExportHandler._mappingCache.
 * ValidateAndGetStartingPoint finds the last session id already in the target, while
 * CustomWhereFilter and CustomOrderBy limit and order the source rows.
 */
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;
using VelraRel.Model;
using VelroLin.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CashPosExport.TableMappings
{
    internal class CashierSession : IMappingDefinition, IStatistics
    {
   

        public long LastIdentityValue { get; set; } = 0;
        #region IMapp implementation
        public bool ResetSequence { get; } = true;
           public string Key { get { return "CashierSession"; } } // Add key for storing in memory.
        public List<string>? CustomSourceColumns { get; private set; }

        public string SourceTableName { get { return "main.cashier_sessions"; } }
        public string ?TargetTableName { get; set; } = "Cashier_Session";
        public string Schema { get { return "main"; } }
        public string SourcePrimaryKey { get { return "cashier_session_id"; } }
        public string ?TargetPrimaryKey { get; set; } = "Cashier_Session_ID";
        public List<ColumnConversionDefinition> ColumnConversions { get; private set; }
        public DateTime? ProcessingStartTime { get; set; }
        public DateTime? ProcessingEndDateTime { get; set; }
        public TimeSpan? ProcessingDuration { get; set; }
        public int TotalRecordsInserted { get; set; }
        public int RecordsPerPage { get; set; }
        public int PagesProcessed { get; set; }
        public int TotalPages { get; set; }
        public int TotalRecords { get; set; }
        public List<Tuple<string, Func<NpgsqlDataReader, string>>> ?CustomManualInserts { get; set; } 
        public List<string> ?CustomPostSqlCommands { get; set; } 
        /// <summary>
        /// Returning null means this mapping supplies no per-row existence check.
        /// </summary>
        public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>> ?CheckExistsInTargetAsync { get { return null; } }

        public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ?ValidateAndGetStartingPoint { get { return async (SqlServerHelper sqlHelper, PostgresSqlHelper pgHelper, NpgsqlDataSource dataSource, CancellationToken cancellationToken) =>
        {
            // Top(1) with descending order returns the highest session id; the trading day and
            // till point are read into the DTO too, but only the session id is used below.
            var query = $"Select Top(1) cashier_session_id,trading_day_id,till_point_id from Cashier_Session order by cashier_session_id desc";
            var resultExist = await sqlHelper.ExecuteSqlReaderAsync<CheckCashierSessionDto>(query, "Get last record from target table.", reader =>
            {
                // On an empty target table the lambda yields null, and the check below turns that
                // into an error.
                if (reader.HasRows)
                {
                    reader.Read();
                    return new CheckCashierSessionDto(reader.GetInt64(0), reader.GetInt64(1), reader.GetInt64(2));
                }
                return null;
            }, cancellationToken);
            if (!resultExist.Success || resultExist.Value == null)
            {
                return Result<long>.Error("Unable to verify last target row.");
            }
            var lastCheck = resultExist.Value;
             
            // The last target session id goes back as the Value of a Failed result with an empty
            // message, so a top row with id 5120 yields Value 5120.
            return Result<long>.Failed("", null, lastCheck.CashierSessionId);
        }; } }
        public string OverrideSourceSelect { get; } 
        public Action<NpgsqlDataReader, long> AddToMapping { get; set; }
        /// <summary>
        /// Keeps sessions whose trading_day_id is at or above the smallest trading day dated on or
        /// after the '#start#' date, comparing dates only, not times.
        /// </summary>
        public string CustomWhereFilter { get; set; } = "trading_day_id>=(select (min(trading_day_id)) from main.trading_days where Date(trading_date)>= Date('#start#'))";
         public string CustomOrderBy { get; set; } = $" cashier_session_id asc";
        #endregion CashierSession IMapp implementation
     
        #region CashierSession Constructor
        public CashierSession()
        {
            // Each entry pairs a source column with a target column; entries with a lambda turn
            // the raw source value into the text written to the target.
            this.ColumnConversions =
             [
                    new("cashier_session_id", "Cashier_Session_ID"),
            new ("application_user_id", "System_User_ID", inData =>
            {
                // A null user id stays null rather than becoming text.
                if (inData == null)
                    return null;
                // Looks up the cached target id under the "SystemUsers" key; with no entry the
                // source id passes through, so user 17 stays 17.
                return ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers", inData.ToString() ?? ""), out var targetId)
                    ? targetId.ToString()
                    : inData.ToString() ?? "";
            }),
                 new ("session_start", "Session_Start"),
            new ("session_end", "Session_End"),
            new ("trading_day_id", "Trading_Day_ID", inData =>
            {
                // A missing trading day becomes "0"; otherwise it is mapped through the
                // "Trading_Day" cache entries with the same pass-through rule.
                if (inData == null)
                    return "0";
                return ExportHandler._mappingCache.TryGetValue(Tuple.Create("Trading_Day", inData.ToString() ?? ""), out var targetId)
                    ? targetId.ToString()
                    : inData.ToString() ?? "";
            }),
            new ("cash_float_total", "Cash_Float_Total"),
           new  ("till_point_id", "Till_Point_ID"),
            new ("session_type_id", "Session_Type_ID", inData =>
            {
                if (inData == null)
                    return "4";

                // Parsing ignores case, so "training" gives Training and "1"; null, unparsable
                // text, Outbound, Live or any other member gives "4".
                var parsed = Enum.TryParse<SessionType>(inData.ToString(),true, out var sessionType);
                return parsed switch
                {
                    true => sessionType switch
                    {
                        SessionType.Outbound => "4",
                        SessionType.Return => "3",
                        SessionType.Training => "1",
                        SessionType.Mock => "2",
                        SessionType.Live => "4",
                        _ => "4",
                    },
                    false => "4"
                };
            }),
            new ("store_id", "Store_ID", inData =>
            {
                // The source store_id is ignored; every row gets ExportHandler.StoreId.
                return ExportHandler.StoreId.ToString();
            }),

             ];

        }
        #endregion
    }
}
