/*
 * Defines how rows of the PostgreSQL table main.goods_returns are copied into the SQL Server table
 * Goods_Return: which source column feeds which target column, and how each value is rewritten on
 * the way. Foreign keys are translated through ExportHandler's shared _mappingCache and
 * StockItemTrackingList. Customers, system users, cashier sessions, sales transaction lines and
 * stock items therefore have to be present in those lookups before these conversions run, or most
 * of the ids fall back to their source values. Enum-valued columns are parsed by name and turned
 * into fixed numeric ids. Store_ID ignores the source value and always takes
 * ExportHandler.StoreId. ValidateAndGetStartingPoint reads the highest id already in the target.
 */
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;
using VelraRel.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CashPosExport.TableMappings;

/// <summary>
/// Implements both the mapping contract and the statistics contract. The timing, page and
/// record-count properties are plain settable state with no logic here.
/// </summary>
internal class GoodsReturn : IMappingDefinition, IStatistics
{
    public bool ResetSequence { get; } = true;
    public string Key => "GoodsReturn";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName => "main.goods_returns";
    public string Schema => "main";
    public string SourcePrimaryKey => "goods_return_id";
    public List<ColumnConversionDefinition> ColumnConversions { get; private set; }
    public DateTime? ProcessingStartTime { get; set; }
    public DateTime? ProcessingEndDateTime { get; set; }
    public TimeSpan? ProcessingDuration { get; set; }
    public int TotalRecordsInserted { get; set; }
    public int RecordsPerPage { get; set; }
    public int PagesProcessed { get; set; }
    public int TotalPages { get; set; }
    public int TotalRecords { get; set; }
    public List<string> CustomPostSqlCommands { get; set; }
    public List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts { get; }
    public long LastIdentityValue { get; set; }
    public string OverrideSourceSelect { get; } = null;
    /// <summary>
    /// Returning null means this table supplies no per-row check against the target.
    /// </summary>
    public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>> CheckExistsInTargetAsync => null;
    /// <summary>
    /// Asks SQL Server for the largest goods_return_id already in Goods_Return. Only the SQL Server
    /// helper and the cancellation token are used; the PostgreSQL helper and data source passed in
    /// are ignored.
    /// </summary>
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint => async (sqlHelper, pgHelper, dataSource, cancellationToken) =>
        {
            var sqlScriptGetLastTarget = "Select Top(1) goods_return_id from Goods_Return order by goods_return_id desc";
            var lastCashPosId = await sqlHelper.ExecuteSqlReaderAsync<long>(sqlCommand: sqlScriptGetLastTarget,
                logicDescription: "Get last record from target table.",
            function: reader =>
                {
                    // An empty target table makes this return 0.
                    if (reader.HasRows)
                    {
                        reader.Read();
                        return reader.GetInt64(0);
                    }
                    return 0;
                },
                cancellationToken: cancellationToken);
            // A failed query and a target id of 0 are both reported as "Unable to verify last
            // target row.", so an empty Goods_Return table is not treated as a starting point of
            // 0.
            if (!lastCashPosId.Success || lastCashPosId.Value == 0)
                return Result<long>.Error
                    ("Unable to verify last target row.");
            var last = lastCashPosId.Value;

            // The highest target id, for example 1532, is handed back as the result's value with
            // an empty message.
            return Result<long>.Failed(errorMessage: "", value: last);
        };
    public Action<NpgsqlDataReader, long> AddToMapping { get; set; }
    public string TargetTableName { get; set; } = "Goods_Return";
    public string TargetPrimaryKey { get; set; } = "Goods_Return_ID";
    /// <summary>
    /// Compares only the date part of created, so a row created at 23:59 on the start day still
    /// passes. The #start# token is part of the filter text as written here.
    /// </summary>
    public string CustomWhereFilter { get; set; } = "Date(created) >= Date('#start#')";
    /// <summary>
    /// Ascending order on goods_return_id, the same id column that ValidateAndGetStartingPoint
    /// reads from the target.
    /// </summary>
    public string CustomOrderBy { get; set; } = " goods_return_id asc";


    public GoodsReturn()
    {
        // Each entry pairs a source column with its target column name. Entries with a null
        // conversionFunction define no rewrite. The others return a string, or null, for the
        // target value.
        ColumnConversions = [
                new ColumnConversionDefinition(
                columnName: "goods_return_id",
                customColumnName: "Goods_Return_ID",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "created",
                customColumnName: "Created",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "customer_id",
                customColumnName: "Customer_ID",
            conversionFunction: InData =>
            {
                // A null customer stays null.
                if (InData is null) return null;
                // Convert.ToInt64 is evaluated as the lookup's default argument before the cache
                // is consulted, so non-numeric text throws. For "57", the cached value for
                // ("Customers","57") is used if present; otherwise 57 itself is written.
                var InCustId = InData?.ToString() ?? "";
                //Get the phoenix customer id if it exists otheriwse just use the provided one.
                var newCustomerId = ExportHandler._mappingCache
                    .GetValueOrDefault(Tuple.Create("Customers", InCustId), Convert.ToInt64(InCustId));
                return newCustomerId.ToString();
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "packaging_type_id",
                customColumnName: "Packaging_Type_ID",
            conversionFunction: inData =>
            {
                // A null packaging type stays null, while text that cannot be parsed becomes "1"
                // further down.
                if (inData is null) return null;
                // Parses case-insensitively by member name, so "paper_bag" gives Paper_Bag and
                // then "2". Numeric text also parses, and a number with no named member, such as
                // "99", reaches the default arm and gives "1".
                if (Enum.TryParse<PackagingType>(inData.ToString(), true,
                        out var parsedValue))
                        return parsedValue switch
                        {
                            PackagingType.Gift_Box => "1",
                            PackagingType.Paper_Bag => "2",
                            PackagingType.Bubble_Wrap => "3",
                            PackagingType.Bubble_Wrap_and_Box => "4",
                            _ => "1"
                        };
                
                return "1";
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "return_action_id",
                customColumnName: "Return_Action_ID",
            conversionFunction: inData =>
            {
                // Unlike packaging, a missing return action is not left null. It becomes "4", the
                // same id used for New and for unparseable text.
                if (inData is null) return "4";
                if (Enum.TryParse<ReturnAction>(inData.ToString(), true,
                        out var parsedValue))
                    return parsedValue switch
                    {
                        ReturnAction.Edited => "1",
                        ReturnAction.Added => "2",
                        ReturnAction.Neither => "3",
                        ReturnAction.New => "4",
                        _ => "4"
                    };

                return "4";
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "returned_accessories",
                customColumnName: "Returned_Accessories",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "entered_till_slip",
                customColumnName: "Entered_Till_Slip",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "stock_item_id",
                customColumnName: "Stock_Item_ID",
            conversionFunction: inData =>
            {
                // A missing stock item is written as "0", not null.
                if (inData is null) return "0";
                // Linear search of StockItemTrackingList for the entry whose PhoenixStockItemId
                // equals the source id. The source value is converted again for each entry
                // visited.
                var newStockItem =
                    ExportHandler.StockItemTrackingList.FirstOrDefault(i =>
                        i.PhoenixStockItemId == Convert.ToInt64(inData));
                // Stock items absent from the tracking list keep their source id, so 812 goes out
                // as "812".
                if (newStockItem is null) return inData.ToString();
                return newStockItem.CashPosStockItemId.ToString();
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "return_reason",
                customColumnName: "Return_Reason",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "product_action_id",
                customColumnName: "Product_Action_ID",
            conversionFunction: inData =>
            {
                // Null and unparseable product actions both become "1", the same id as Safe_Stock.
                if (inData == null) return "1";
                if (Enum.TryParse<ProductAction>(inData.ToString(), true,
                        out var parsedValue) )
                        return parsedValue switch
                        {
                            ProductAction.Safe_Stock => "1",
                            ProductAction.Scrap => "2",
                            ProductAction.Repaired => "3",
                            ProductAction.Returned => "4",
                            _ => "1"
                        };
                
                return "1";
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "authoriser_id",
                customColumnName: "Authoriser_ID",
            conversionFunction: inData =>
            {
                // Null stays null. Otherwise the text form of the id is looked up under
                // "SystemUsers", for example ("SystemUsers","14").
                if (inData == null) return null;

                // Use TryGetValue to avoid exceptions for missing keys
                if (ExportHandler._mappingCache
                        .TryGetValue(Tuple.Create("SystemUsers", inData?.ToString() ?? ""), out var cashPosId))
                    return
                        cashPosId
                            .ToString();

                return inData?.ToString() ?? ""; // Retain the original value if no mapping exists
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "cashier_session_id",
                customColumnName: "Cashier_Session_ID",
            conversionFunction: InData =>
            {
                if (InData is null) return null;
                var InSessionId = InData?.ToString() ?? "";
                // GetValueOrDefault without a default gives 0 for a session absent from the cache.
                var newSessionId = ExportHandler._mappingCache
                    .GetValueOrDefault(Tuple.Create("CashierSession", InSessionId));
                // A 0 is sent as null. An unmapped session therefore loses its link rather than
                // keeping the source id as customers and users do.
                return newSessionId == 0 ? null : newSessionId.ToString();
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "reimbursement_type_id",
                customColumnName: "ReImbursement_Type_ID",
            conversionFunction: inData =>
            {
                if (inData is null) return null;
                // Text that does not parse yields null, and so does a parsed value outside Refund,
                // Exchange and Voucher. The other enum columns fall back to a fixed id instead.
                if (!Enum.TryParse<ReEmbursementType>(inData.ToString(), ignoreCase: true, out var parsedValue))
                    return null;

                return parsedValue switch
                {
                    ReEmbursementType.Refund => "1",
                    ReEmbursementType.Exchange => "2",
                    ReEmbursementType.Voucher => "3",
                    _ => null
                };
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "amount_disbursed",
                customColumnName: "Amount_Disbursed",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "note_number",
                customColumnName: "Note_Number",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "store_id",
                customColumnName: "Store_ID",
            conversionFunction: inData => ExportHandler.StoreId.ToString(),
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "sales_transaction_line_id",
                customColumnName: "Sales_Transaction_Line_ID",
            conversionFunction: InData =>
            {
                // A null line id yields the literal text NULL rather than a null reference, unlike
                // the session, user and customer columns.
                if (InData is null) return "NULL";
                var InSalesLineId = InData?.ToString() ?? "";
                // Falls back to the source id as a number, so an unmapped "305" is written as
                // "305". As with customers, non-numeric text throws in Convert.ToInt64.
                var newSalesLineId = ExportHandler._mappingCache
                    .GetValueOrDefault(Tuple.Create("SalesTransactionLine", InSalesLineId),
                        Convert.ToInt64(InSalesLineId));
                return newSalesLineId.ToString();
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "amount_disbursed_vat",
                customColumnName: "AmountDisbursedVat",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "refundlater",
                customColumnName: "RefundLater",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "refundcompleted",
                customColumnName: "RefundCompleted",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "refund_cashier_sessionid",
                customColumnName: "RefundCashierSessionId",
            conversionFunction: InData =>
            {
                // Refund sessions resolve through the same "CashierSession" entries as
                // Cashier_Session_ID, under the same rule that an unmapped id becomes null.
                if (InData is null) return null;
                var InSessionId = InData?.ToString() ?? "";
                var newSessionId = ExportHandler._mappingCache
                    .GetValueOrDefault(Tuple.Create("CashierSession", InSessionId));
                return newSessionId == 0 ? null : newSessionId.ToString();
            },
                outputType: null,
                isPhotoFile: false),
        ];
    }
}
