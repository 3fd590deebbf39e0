/*
 * Defines how rows of the PostgreSQL table main.lay_byes are copied into the SQL Server table
 * Lay_Bye: the source-to-target column pairs and the rewrite applied to each value. Customer,
 * approver, refunding user and sales transaction ids are translated through
 * ExportHandler._mappingCache, and stock items through ExportHandler.StockItemTrackingList. An id
 * missing from those lookups keeps its source value, so the referenced tables have to be exported
 * first for the links to point at target rows. Identity type and lay-bye status are parsed by enum
 * name into fixed ids, and Store_ID always takes ExportHandler.StoreId.
 * ValidateAndGetStartingPoint reads the highest lay_bye_id already in the target.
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
/// Carries both the mapping definition and the statistics counters. The counters and timings are
/// plain settable state with no logic in this class.
/// </summary>
internal class LayBye : IMappingDefinition, IStatistics
{
    public bool ResetSequence { get; } = true;
    public string Key => "LayBye";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName => "main.lay_byes";
    public string Schema => "main";
    public string SourcePrimaryKey => "lay_bye_id";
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
    public List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts { get; set; }
    public long LastIdentityValue { get; set; }
    public string OverrideSourceSelect { get; } = null;
    /// <summary>
    /// Null here means this table supplies no per-row check against the target.
    /// </summary>
    public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>> CheckExistsInTargetAsync => null;
    /// <summary>
    /// Reads the largest lay_bye_id in Lay_Bye through the SQL Server helper. The PostgreSQL helper
    /// and data source parameters are not used.
    /// </summary>
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint => async (sqlHelper, pgHelper, dataSource, cancellationToken) =>
        {
            var sqlScriptGetLastTarget = "Select Top(1) lay_bye_id from Lay_Bye order by lay_bye_id desc";
            var lastCashPosId = await sqlHelper.ExecuteSqlReaderAsync<long>(sqlCommand: sqlScriptGetLastTarget,
                logicDescription: "Get last record from target table.",
            function: reader =>
                {
                    // With no rows, 0 comes back.
                    if (reader.HasRows)
                    {
                        reader.Read();
                        return reader.GetInt64(0);
                    }
                    return 0;
                }, 
                cancellationToken: cancellationToken);

            // Both a failed query and a 0 id are reported as "Unable to verify last target row.",
            // so an empty Lay_Bye table is not accepted as a starting point.
            if (!lastCashPosId.Success || lastCashPosId.Value == 0)
                return Result<long>.Error("Unable to verify last target row.");

            var last = lastCashPosId.Value;
            // The target's highest id, for example 640, is returned as the result's value with an
            // empty message.
            return Result<long>.Failed(errorMessage: "", value: last);
        };
    public Action<NpgsqlDataReader, long> AddToMapping { get; set; }
    public string TargetTableName { get; set; } = "Lay_Bye";
    public string TargetPrimaryKey { get; set; } = "Lay_Bye_ID";
    /// <summary>
    /// Compares calendar dates of inception_date, so the time of day is ignored. The #start# token
    /// is part of the filter text as written.
    /// </summary>
    public string CustomWhereFilter { get; set; } = " date(inception_date)>= date('#start#')";
    /// <summary>
    /// Ascending order on lay_bye_id, the same column ValidateAndGetStartingPoint reads from the
    /// target.
    /// </summary>
    public string CustomOrderBy { get; set; } = " lay_bye_id ASC";
    public LayBye()
    {
        // Entries with a null conversionFunction define no rewrite. cancellation_approver_id has
        // none, so unlike approved_by_id and user_refunded_id it is not passed through the
        // "SystemUsers" lookup here.
        ColumnConversions = [
                new ColumnConversionDefinition(
                columnName: "lay_bye_id",
                customColumnName: "Lay_Bye_ID",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "stock_item_id",
                customColumnName: "Stock_Item_ID",
            conversionFunction: inData =>
            {
                // Linear search of StockItemTrackingList for the entry whose PhoenixStockItemId
                // matches the source id. The source value is converted once for each entry
                // visited.
                var newStockItem =
                    ExportHandler.StockItemTrackingList.FirstOrDefault(i =>
                        i.PhoenixStockItemId == Convert.ToInt64(inData));
                // Stock items missing from the tracking list keep their source id as text, so 812
                // stays "812".
                if (newStockItem is null) return inData.ToString();
                return newStockItem.CashPosStockItemId.ToString();
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "customer_id",
                customColumnName: "Customer_ID",
            conversionFunction: InData =>
            {
                // A null customer stays null.
                if (InData is null) return null;
                // The lookup key uses the id's text form, for example ("Customers","57").
                var InCustId = InData?.ToString() ?? "";
                //Get the phoenix customer id if it exists otheriwse just use the provided one.
                var newCustomerId = ExportHandler._mappingCache
                    .GetValueOrDefault(Tuple.Create("Customers", InCustId), Convert.ToInt64(InCustId));
                return newCustomerId.ToString();
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "purchase_amount",
                customColumnName: "Purchase_Amount",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "inception_date",
                customColumnName: "Inception_Date",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "expiry_date",
                customColumnName: "Expiry_Date",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "contract_number",
                customColumnName: "Contract_Number",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "approved_by_id",
                customColumnName: "Approved_By_ID",
            conversionFunction: inData =>
            {
                // Null stays null. Otherwise the approver is looked up under "SystemUsers" with
                // the id's text form.
                if (inData == null) return null;

                // Use TryGetValue to avoid exceptions for missing keys
                if (ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers", inData?.ToString() ?? ""), out var cashPosId))
                    return cashPosId.ToString();

                // An approver with no cache entry keeps the source id, so "14" stays "14".
                return inData?.ToString() ?? ""; // Retain the original value if no mapping exists
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "cancelled",
                customColumnName: "Cancelled",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "cancellation_fee_percentage",
                customColumnName: "Cancellation_Fee_Percentage",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "cancellation_fee",
                customColumnName: "Cancellation_Fee",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "collected_by_name",
                customColumnName: "Collected_By_Name",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "collected_by_id_number",
                customColumnName: "Collected_By_ID_Number",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "identity_type_id",
                customColumnName: "Identity_Type_ID",
            conversionFunction: inData =>
            {
                // A null identity type yields the literal text NULL, not a null reference.
                if (inData == null) return "NULL";
                // Parses by member name, ignoring case, so "passport" gives Passport and then "2".
                // Unparseable text and numbers with no named member both become "1".
                if (Enum.TryParse<IdentityType>(inData.ToString(), true,
                        out var parsedValue))
                        return parsedValue switch
                        {
                            IdentityType.SouthAfricanId => "1",
                            IdentityType.Passport => "2",
                            IdentityType.DriverLicense => "3",
                            IdentityType.Company_Id => "4",
                            _ => "1"
                        };
                
                return "1";
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "sales_transaction_id",
                customColumnName: "Sales_Transaction_ID",
            conversionFunction: inData =>
            {
                // Null stays null. Otherwise the text form of the id is looked up under
                // "SalesTransaction".
                if (inData == null) return null;

                // Use TryGetValue to avoid exceptions for missing keys
                if (ExportHandler._mappingCache.TryGetValue(Tuple.Create("SalesTransaction", inData?.ToString() ?? ""), out var cashPosId))
                    return cashPosId.ToString();

                // A sales transaction absent from the cache keeps its source id.
                return inData?.ToString() ?? ""; // Retain the original value if no mapping exists
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "cancellation_approver_id",
                customColumnName: "Cancellation_Approver_ID",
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
                columnName: "lay_bye_status_id",
                customColumnName: "Lay_Bye_Status_ID",
            conversionFunction: inData =>
            {
                // A null status yields the literal text NULL. "expired" parses to Expired and
                // gives "4", while unparseable text gives "1", the same id as Opened.
                if (inData == null) return "NULL";
                if (Enum.TryParse<LayByeStatus>(inData.ToString(), true,
                        out var parsedValue))
                        return parsedValue switch
                        {
                            LayByeStatus.Opened => "1",
                            LayByeStatus.Closed => "2",
                            LayByeStatus.Cancelled => "3",
                            LayByeStatus.Expired => "4",
                            _ => "1"
                        };
                
                return "1";
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "serial_number",
                customColumnName: "Serial_Number",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "date_closed",
                customColumnName: "Date_Closed",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "refunded",
                customColumnName: "Refunded",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "date_refunded",
                customColumnName: "Date_Refunded",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "user_refunded_id",
                customColumnName: "User_Refunded_ID",
            conversionFunction: inData =>
            {
                // Resolves the refunding user with the same "SystemUsers" lookup and the same
                // fallback to the source id as Approved_By_ID.
                if (inData == null) return null;

                // Use TryGetValue to avoid exceptions for missing keys
                if (ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers", inData?.ToString() ?? ""), out var cashPosId))
                    return cashPosId.ToString();

                return inData?.ToString() ?? ""; // Retain the original value if no mapping exists
            },
                outputType: null,
                isPhotoFile: false),
                new ColumnConversionDefinition(
                columnName: "purchase_amount_vat",
                customColumnName: "PurchaseAmountVat",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null),
                new ColumnConversionDefinition(
                columnName: "cancellation_fee_vat",
                customColumnName: "cancellationFeeVat",
                outputType: null,
                isPhotoFile: false,
                conversionFunction: null)
            
        ];
    }

}
