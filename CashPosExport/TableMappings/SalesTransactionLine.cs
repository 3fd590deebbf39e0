/*
 * Copies rows from three PostgreSQL tables in the main schema into SQL Server tables: sales
 * transaction lines, single extension logs and SSB payments. Each class names its source and
 * target tables and keys, gives a where filter bounded by a start date, sorts by ascending source
 * key, and lists per-column conversions that turn a source value into target text. Foreign keys
 * are rewritten through ExportHandler's shared mapping cache and tracking lists, and a lookup that
 * misses falls back to the source value, to null or to the literal text NULL. Each class also
 * reads the highest key already in its target table and carries counters for run statistics.
 */
using System.Collections.Concurrent;
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;
using VelraRel.Model;

namespace CashPosExport.TableMappings;

/// <summary>
/// Mapping for sales transaction lines, whose product, transaction, user and stock item keys are
/// translated to target ids during conversion.
/// </summary>
internal class SalesTransactionLine : IMappingDefinition, IStatistics
{
    public bool ResetSequence => true;
    public string Key => "SalesTransactionLine";
    public List<string>? CustomSourceColumns { get; private set; }
    public string SourceTableName => "main.sales_transaction_lines";
    public string Schema => "main";
    public string TargetTableName { get; set; } = "Sales_Transaction_Line";
    public string SourcePrimaryKey =>
        "sale_transaction_line_id";
    public string TargetPrimaryKey { get; set; } = "Sale_Transaction_Line_ID";
    /// <summary>
    /// Selects lines by parent transaction id rather than by their own date. The subquery takes the
    /// lowest sales_transaction_id among transactions created on or after the #start# date, and
    /// every line with that id or a higher one passes. If no transaction qualifies, the subquery
    /// yields NULL, the comparison is never true, and no lines are selected. The #start# token must
    /// be replaced with a date before this text is valid SQL.
    /// </summary>
    public string CustomWhereFilter { get; set; } =
" sales_transaction_id >= \r\n(select sales_transaction_id from  main.sales_transactions where Date(created) >= Date('#start#') order by sales_transaction_id Limit 1 )";
    public string? CustomOrderBy { get; set; } = "sale_transaction_line_id asc";

    public List<ColumnConversionDefinition>? ColumnConversions { get; private set; }

    public SalesTransactionLine()
    {
        // Each entry pairs a source column with a target column and an optional converter; a null
        // converter passes the value through unchanged.
        ColumnConversions = new List<ColumnConversionDefinition>
        {
        new ("sale_transaction_line_id", "Sale_Transaction_Line_ID" , null),
       new ("product_id", "Product_ID" , inData =>
       {
           if (inData == null) return null;
           // The cache key is the pair (entity name, source id as text). For example, product 17
           // maps to its stored target id when ("Product", "17") is cached, and otherwise stays
           // "17".
           return ExportHandler._mappingCache.TryGetValue(Tuple.Create("Product",inData?.ToString() ?? ""), out long value)
               ? value.ToString() : inData?.ToString() ?? "";
      }),
        new ("quantity", "Quantity" , null),
        new("rpp","RPP" , null),
        new ("discount_percentage", "Discount_Percentage" , null),
        new ("discount_amount", "Discount_Amount" , null),
        new ("is_vat", "is_Vat" , null),
        new ("vat", "Vat" , null),
          new ("sales_transaction_id", "Sales_Transaction_ID" , inData =>
      {
           if (inData == null) return null;
           // Translates the parent transaction id in the same way, using the "SalesTransaction"
           // entries of the cache.
           return ExportHandler._mappingCache.TryGetValue(Tuple.Create("SalesTransaction",inData?.ToString() ?? ""), out long value)
               ? value.ToString() : inData?.ToString() ?? "";
      }),
               new ("sales_person_id", "Sales_Person_ID" , inData =>
      {
           if (inData == null) return null;
           // Sales person ids are looked up under "SystemUsers", the same entity name the discount
           // authorizer uses below.
           return ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers",inData?.ToString() ?? ""), out long value)
               ? value.ToString() : inData?.ToString() ?? "";
      }),
        new ("serial_number", "Serial_Number" , InData =>
        {
              if(InData == null) return null;
             // Commas are removed before any other check, so the match and the length limit both
             // apply to the stripped text.
             string serialNumber = (InData?.ToString() ?? "").Replace(",", "");
            // A serial containing this exact value is replaced with fixed text, and the method
            // returns before the length check.
            if (serialNumber.Contains("CN-150923-32A02-221-02429"))
            {
                return "CN-150923-32A02-221-02429 CN-150923-32A02-221-0247";
            }
            // Longer serials are cut to their first 49 characters, so a 60-character serial loses
            // its last 11.
            if (serialNumber.Length > 49)
            {
                return serialNumber.Substring(0, 49);
            }
            return serialNumber;
        }),
        new ("discount_authorizer_id", "Discount_Authorizer_ID" , inData =>
      {
           if (inData == null) return null;
           return ExportHandler._mappingCache.TryGetValue(Tuple.Create("SystemUsers",inData?.ToString() ?? ""), out long value)
               ? value.ToString() : inData?.ToString() ?? "";
      }),
       new ("stock_item_id", "Stock_Item_ID", inData => {
           // Linear search of the stock item tracking list for each row. A null input becomes 0
           // through Convert.ToInt64, and if nothing matches, the null input is returned. Any
           // other unmatched id passes through as text.
           var holder = ExportHandler.StockItemTrackingList.FirstOrDefault(i => i.PhoenixStockItemId == Convert.ToInt64(inData));
           if (holder == null) return inData?.ToString();
           return holder.CashPosStockItemId.ToString();
       }) ,
        new ("unit_cost", "Unit_Cost" , null),
        new ("cost_vat", "Cost_Vat" , null)
        };
    }

    public long LastIdentityValue { get; set; } = default;

    public string? OverrideSourceSelect => null;

    public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>>? CheckExistsInTargetAsync => null;

    public Func<SqlServerHelper,
     PostgresSqlHelper,
     NpgsqlDataSource,
     CancellationToken, Task<Result<long>>>? ValidateAndGetStartingPoint =>
       async (SqlServerHelper sqlHelper, PostgresSqlHelper pgHelper, NpgsqlDataSource dataSource, CancellationToken cancellationToken) =>
       {
           //Query SQl
           string getLastIdQuery = $"Select Top(1) Sale_Transaction_Line_ID from Sales_Transaction_Line order by Sale_Transaction_Line_ID desc";
           var getLastValue = await sqlHelper.ExecuteSqlReaderAsync(getLastIdQuery, "Get last record from target table.",
               (reader) =>
               {
                   // HasRows is checked before Read so that an empty target table yields 0 instead
                   // of a read error.
                   if (reader.HasRows)
                   {
                       reader.Read();
                       return reader.GetInt64(0);
                   }
                   return 0;
               }, cancellationToken);
           // A non-zero highest id is returned as a Failed result that carries the id and an empty
           // message. An empty table, an id of 0, or an unsuccessful query gives an Error result
           // with value 0. Other mapping classes in this document use the same pattern.
           if (getLastValue.Success && getLastValue.Value != 0)
           {
               var val = getLastValue.Value;
               return Result<long>.Failed($"", value:val);

           }
           else
           {
               return Result<long>.Error("Unable to verify last target row.", value: 0);
           }


       };
    public Action<NpgsqlDataReader, long>? AddToMapping { get; set; }


    public List<string>? CustomPostSqlCommands { get; set; } = null;


    public List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts
    {
        get;
    } = new();


    public DateTime? ProcessingStartTime { get; set; } = null;
    public DateTime? ProcessingEndDateTime { get; set; } = null;
    public TimeSpan? ProcessingDuration { get; set; } = null;
    public int TotalRecordsInserted { get; set; }
    public int RecordsPerPage { get; set; }
    public int PagesProcessed { get; set; }
    public int TotalPages { get; set; }
    public int TotalRecords { get; set; }
}



/// <summary>
/// Mapping for single extension logs, selected by their own created date, with buyshop, cashier
/// session and authorizer ids translated.
/// </summary>
internal class SingleExtensionLog : IMappingDefinition, IStatistics
{
    public bool ResetSequence => true;
    public string Key => "SingleExtensionLog";
    public List<string>? CustomSourceColumns { get; private set; }
    public string SourceTableName => "main.single_extension_logs";
    public string Schema => "main";

    public string TargetTableName { get; set; } = "SingleExtensionLog";
    public string SourcePrimaryKey =>
        "single_extension_logid";
    public string TargetPrimaryKey { get; set; } = "SingleExtensionLogID";
    public string CustomWhereFilter { get; set; } = "Date(created) >= Date('#start#')";
    public string? CustomOrderBy { get; set; } = " single_extension_logid ASC";

    public List<ColumnConversionDefinition>? ColumnConversions { get; private set; }

    /// <summary>
    /// Shared by every instance of this class and only read here. It is separate from the bag of
    /// the same name on SSBPayment. ConcurrentBag lets other code add entries while conversions
    /// enumerate it.
    /// </summary>
    public static ConcurrentBag<BuySSbDto> FallBackMap = new();

    public SingleExtensionLog()
    {
        ColumnConversions = new List<ColumnConversionDefinition>
        {
            new ("single_extension_logid", "SingleExtensionLogID" , null),
            new ("created", "Created" , null),
            new ("buyshop_transaction_id","SSBID", InData => {
                if(InData == null) return null;
                // Convert.ToInt64 throws when the value is not numeric, so the source column must
                // hold whole numbers.
                long ssbId = Convert.ToInt64(InData); 
                var holder = ExportHandler.BuyshopTransactionTrackingList.FirstOrDefault(i=> i.PhoenixBuyshopId == ssbId);
                // Resolution order: the tracking list first, then FallBackMap's original SSB id,
                // then the literal text NULL. A null input returns null instead of that text.
                if (holder == null)
                {
                    var fallBack = FallBackMap.FirstOrDefault(i=> i.BuyshopTransactionId == ssbId);
                    if (fallBack != null)
                    {
                        return fallBack.OriginalSsbId.ToString();
                    }
                    return "NULL";
                }
                return holder.CashPosBuyshopId.ToString();
            }),
            new ("reversal", "Reversal" , null),
            new ("cashier_session_id", "Cashier_Session_ID" , InData => {
                if(InData == null) return null;
                string sessionId = InData?.ToString() ?? "";
                // GetValueOrDefault yields 0 for a missing session, and 0 is turned into null, so
                // an unmapped session is written empty instead of as 0.
                var val = ExportHandler._mappingCache.GetValueOrDefault(Tuple.Create("CashierSession", sessionId));
                return val == 0 ? null : val.ToString();
            }),
            new ("authorizer_id", "Authorizer_ID" , InData => {
                if(InData == null) return null;
                string userId = InData?.ToString() ?? "";
                // The fallback is the source id itself, so an unmapped user keeps its id; user 5
                // with no cache entry stays "5". Convert.ToInt64 runs before the lookup, so a
                // non-numeric id throws FormatException even when it is cached.
                return ExportHandler._mappingCache.GetValueOrDefault(Tuple.Create("SystemUsers", userId), Convert.ToInt64(userId)).ToString();
            }),
            new ("service_fee", "AdminFee" , null),
            new ("interest", "Interest" , null),
            new ("new_maturity_date", "MaturityDate" , null),
        };
    }

    public long LastIdentityValue { get; set; } = default;

    public string? OverrideSourceSelect => null;

    public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>>? CheckExistsInTargetAsync => null;

    public Func<SqlServerHelper,
     PostgresSqlHelper,
     NpgsqlDataSource,
     CancellationToken, Task<Result<long>>>? ValidateAndGetStartingPoint =>
       async (SqlServerHelper sqlHelper, PostgresSqlHelper pgHelper, NpgsqlDataSource dataSource, CancellationToken cancellationToken) =>
       {
           //Query SQl
           string getLastIdQuery = $"Select Top(1) SingleExtensionLogID from SingleExtensionLog order by SingleExtensionLogID desc";
           var getLastValue = await sqlHelper.ExecuteSqlReaderAsync(getLastIdQuery, "Get last record from target table.",
               (reader) =>
               {
                   if (reader.HasRows)
                   {
                       reader.Read();
                       return reader.GetInt64(0);
                   }
                   return 0;
               }, cancellationToken);
           if (getLastValue.Success && getLastValue.Value != 0)
           {
               var val = getLastValue.Value;
               return Result<long>.Failed($"", value: val);

           }
           else
           {
               return Result<long>.Error("Unable to verify last target row.", value: 0);
           }
       };
    public Action<NpgsqlDataReader, long>? AddToMapping { get; set; }


    public List<string>? CustomPostSqlCommands { get; set; } = null;
    /// <summary>
    /// Unlike the other two classes, this list also has a setter, so it can be replaced as a whole.
    /// </summary>
    public List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts
    {
        get;
        set;
    } = new();


    public DateTime? ProcessingStartTime { get; set; } = null;
    public DateTime? ProcessingEndDateTime { get; set; } = null;
    public TimeSpan? ProcessingDuration { get; set; } = null;
    public int TotalRecordsInserted { get; set; }
    public int RecordsPerPage { get; set; }
    public int PagesProcessed { get; set; }
    public int TotalPages { get; set; }
    public int TotalRecords { get; set; }
}

/// <summary>
/// Mapping for SSB payments, selected by payment date. Null or unmapped foreign keys become the
/// literal text NULL rather than null.
/// </summary>
internal class SSBPayment : IMappingDefinition, IStatistics
{
    public bool ResetSequence => true;
    public string Key => "SSBPayment";
    public List<string>? CustomSourceColumns { get; private set; }
    public string SourceTableName => "main.ssb_payments";
    public string Schema => "main";

    public string TargetTableName { get; set; } = "SSB_Payment";
    public string SourcePrimaryKey =>
        "ssb_payment_id";
    public string TargetPrimaryKey { get; set; } = "SSB_Payment_ID";
    public string CustomWhereFilter { get; set; } = "date(payment_date)>= date('#start#')";
    public string? CustomOrderBy { get; set; } = " ssb_payment_id ASC";

    public List<ColumnConversionDefinition>? ColumnConversions { get; private set; }
    /// <summary>
    /// A static bag owned by SSBPayment and shared by all its instances; it is distinct from
    /// SingleExtensionLog.FallBackMap.
    /// </summary>
    public static ConcurrentBag<BuySSbDto> FallBackMap = new();
    public SSBPayment()
    {
        ColumnConversions = new List<ColumnConversionDefinition>
        {
            new ("ssb_payment_id", "SSB_Payment_ID" , null),
            new ("payment_date", "Payment_Date" , null),
            new ("amount_paid", "Amount_Paid" , null),
            new ("cashier_session_id", "Cashier_Session_ID" , InData => {
                if(InData == null) return "NULL";
                string sessionId = InData?.ToString() ?? "";
                   // TryGetValue keeps a missing session distinct from a cached value, and a miss
                   // gives NULL.
                   return ExportHandler._mappingCache.TryGetValue(Tuple.Create("CashierSession", sessionId), out var val) ? val.ToString() : "NULL";
            }),
            new ("buyshop_transaction_id", "SSB_ID" , InData => {
                if(InData == null) return "NULL";
                long ssbId = Convert.ToInt64(InData); 
                // Uses the same lookup order as SingleExtensionLog: tracking list, then this
                // class's FallBackMap, then NULL.
                var holder = ExportHandler.BuyshopTransactionTrackingList.FirstOrDefault(i=> i.PhoenixBuyshopId == ssbId);
                if (holder == null)
                {
                    var fallBack = FallBackMap.FirstOrDefault(i=> i.BuyshopTransactionId == ssbId);
                    if (fallBack != null)
                    {
                        return fallBack.OriginalSsbId.ToString();
                    }
                    return "NULL";
                }
               
                return holder.CashPosBuyshopId.ToString();
            }),
            new ("store_id", "Store_ID" , inData => { return ExportHandler.StoreId.ToString(); }),
            new ("vat", "Vat" , null),
            new ("ssb_payment_type_id", "SSB_Payment_Type_ID" , inData => {
                if(inData == null) return "NULL";
                // Case-insensitive parse, so "check" and "CHECK" both give "2". Text that does not
                // parse gives "1", and a parsed value with no case below also falls to "1".
                if(Enum.TryParse(inData.ToString(), true, out SSBPaymentType result))
                {
                    return result switch
                    {
                        SSBPaymentType.Cash => "1",
                        SSBPaymentType.Check => "2",
                        SSBPaymentType.ExternalCard => "3",
                        SSBPaymentType.DebitCreditMemo => "4",
                        _ => "1"
                    };
                }
                return "1";
            })
        };
    }

    public long LastIdentityValue { get; set; } = default;

    public string? OverrideSourceSelect => null;

    public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>>? CheckExistsInTargetAsync => null;

    public Func<SqlServerHelper,
     PostgresSqlHelper,
     NpgsqlDataSource,
     CancellationToken, Task<Result<long>>>? ValidateAndGetStartingPoint =>
       async (SqlServerHelper sqlHelper, PostgresSqlHelper pgHelper, NpgsqlDataSource dataSource, CancellationToken cancellationToken) =>
       {
           //Query SQl
           string getLastIdQuery = $"Select Top(1) ssb_payment_id from SSB_Payment order by ssb_payment_id desc";
           var getLastValue = await sqlHelper.ExecuteSqlReaderAsync(getLastIdQuery, "Get last record from target table.",
               (reader) =>
               {
                   if (reader.HasRows)
                   {
                       reader.Read();
                       return reader.GetInt64(0);
                   }
                   return 0;
               }, cancellationToken);
           if (getLastValue.Success && getLastValue.Value != 0)
           {
               var val = getLastValue.Value;
               return Result<long>.Failed($"", value: val);

           }
           else
           {
               return Result<long>.Error("Unable to verify last target row.", value: 0);
           }


       };
    /// <summary>
    /// Null unless set by other code; this class assigns no action itself.
    /// </summary>
    public Action<NpgsqlDataReader, long>? AddToMapping { get; set; }
    public List<string>? CustomPostSqlCommands { get; set; } = null;
    public List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts
    {
        get;
    } = new();


    /// <summary>
    /// Run statistics start empty; the timestamps and duration stay null and the counts stay 0
    /// until they are assigned.
    /// </summary>
    public DateTime? ProcessingStartTime { get; set; } = null;
    public DateTime? ProcessingEndDateTime { get; set; } = null;
    public TimeSpan? ProcessingDuration { get; set; } = null;
    public int TotalRecordsInserted { get; set; }
    public int RecordsPerPage { get; set; }
    public int PagesProcessed { get; set; }
    public int TotalPages { get; set; }
    public int TotalRecords { get; set; }
}
