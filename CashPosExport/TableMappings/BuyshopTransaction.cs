/*
 * Exports rows of the PostgreSQL table main.buyshop_transactions into the SQL Server table
 * Buyshop_Transaction. The class supplies the source query pieces (column list, filter, ordering)
 * and a list of per-column conversions that rename columns and turn values into target text. It
 * also supplies delegates: one checks the target for its highest existing id, one answers whether
 * a row already exists, and one records each exported row. Conversions read the shared
 * _mappingCache to swap source ids for target ids, and turn enum values into numeric codes held as
 * strings. AddToMapping appends every recorded row, with its new target id, to the shared
 * ExportHandler.BuyshopTransactionTrackingList.
 */
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;
using VelraRel.Model;
using System.Data;
using static CashPosExport.ExportHandler;

namespace CashPosExport.TableMappings
{
    /// <summary>
    /// Describes the buyshop transaction table mapping and its run statistics; all behaviour lives
    /// in the delegates and in the conversion list built by the constructor.
    /// </summary>
    internal class BuyshopTransaction : IMappingDefinition, IStatistics
    {

        public bool ResetSequence => true;

        public string Key => "BuyshopTransaction";


        public List<string> CustomSourceColumns { get; private set; }



        public string SourceTableName => "main.buyshop_transactions";

        public string Schema => "main";

        public string SourcePrimaryKey => "buyshop_transaction_id";

        /// <summary>
        /// Assigned once, at the end of the constructor, so it holds every conversion added there
        /// in that order.
        /// </summary>
        public List<ColumnConversionDefinition> ColumnConversions { get; private set; }
        public DateTime? ProcessingStartTime { get; set; }
        public DateTime? ProcessingEndDateTime { get; set; }
        public TimeSpan? ProcessingDuration { get; set; }
        public int TotalRecordsInserted { get; set; }
        public int RecordsPerPage { get; set; }
        public int PagesProcessed { get; set; }
        public int TotalPages { get; set; }
        public string TargetTableName { get; set; } = "Buyshop_Transaction";
        public string TargetPrimaryKey { get; set; } = "Buyshop_Transaction_Id";

        public int TotalRecords { get; set; }
        public List<string> CustomPostSqlCommands { get; set; }
        public List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts { get; set; }
        public long LastIdentityValue { get; set; }

        /// <summary>
        /// Keeps only rows with a linking_id and with notes other than 'Imported'; because a
        /// comparison with NULL is not true in SQL, rows whose notes are NULL are excluded as well.
        /// </summary>
        public string CustomWhereFilter { get; set; } = " linking_id is not null and notes!='Imported'";
        /// <summary>
        /// Oldest rows are read first, so rows reach AddToMapping in creation order.
        /// </summary>
        public string CustomOrderBy { get; set; } = " created asc";

        /// <summary>
        /// Every column that AddToMapping reads by name must stay in this list, because looking up
        /// a column name the reader does not return throws.
        /// </summary>
        public string OverrideSourceSelect { get; } = "buyshop_transaction_id, \r\napplication_user_id, \r\ncreated, \r\ntransaction_number, \r\nbuyshop_trans_type_id, \r\nbuyshop_trans_status_id, \r\ncustomer_id, \r\nprojected_into_stock, \r\nis_house_buy, \r\ncashier_session_id, \r\nstore_id, \r\ninitiationfeepaid, \r\nbuyshop_stage_id, \r\ncomments, \r\nnotes, \r\npayment_method_id, \r\nlinking_id, \r\ncapital, \r\ncustomer_payout, \r\ndiscount_on_fee,\r\ndiscounted_service_fee, \r\ninitiation_fee, \r\ninitiation_fee_vat, \r\ninterest, \r\ninterest_perc, \r\nmaturity_date, \r\nmax_fee_on_loan, \r\nonhold_date, \r\nredeemed_date, \r\nsecured_amount, \r\nservice_fee_total, \r\nservice_fee_vat, total_coc, vat_percentage";

        /// <summary>
        /// Records one exported row: dataReader is positioned on the source row, and newVal is
        /// stored as CashPosBuyshopId next to the source id in PhoenixBuyshopId.
        /// </summary>
        public Action<NpgsqlDataReader, long> AddToMapping { get; set; } = (dataReader, newVal) =>
        {
            // Shared static list, so entries from every row accumulate across calls.
            var track = ExportHandler.BuyshopTransactionTrackingList;
            // Columns read without an IsDBNull check must be non-null, since the typed getters
            // throw on NULL; linking_id is kept non-null by CustomWhereFilter, and a NULL
            // discounted_service_fee becomes zero instead of null.
            track.Add(new BuyshopTransactionDto()
            {
                PhoenixBuyshopId = dataReader.GetInt64("buyshop_transaction_id"),
                CashPosBuyshopId = newVal,
                Created = dataReader.GetDateTime("created"),
                TransactionNumber = dataReader.GetString("transaction_number"),
                BuyshopTransTypeId = dataReader.GetFieldValue<BuyshopTransType>("buyshop_trans_type_id"),
                BuyshopTransStatusId = dataReader.GetFieldValue<BuyshopTransStatus>("buyshop_trans_status_id"),
                CustomerId = dataReader.GetInt64("customer_id"),
                ProjectedIntoStock = dataReader.GetDateTime("projected_into_stock"),
                IsHouseBuy = dataReader.GetBoolean("is_house_buy"),
                CashierSessionId = dataReader.GetInt64("cashier_session_id"),
                StoreId = dataReader.GetInt64("store_id"),
                InitFeePaid = dataReader.GetBoolean("initiationfeepaid"),
                BuyshopStageId = dataReader.GetFieldValue<BuyshopStage>("buyshop_stage_id"),
                Comments = dataReader.IsDBNull("comments") ? null : dataReader.GetString("comments"),
                Notes = dataReader.IsDBNull("notes") ? null : dataReader.GetString("notes"),
                PaymentMethodId = dataReader.GetFieldValue<PaymentMethod>("payment_method_id"),
                LinkingId = dataReader.GetGuid("linking_id"),
                Capital = dataReader.IsDBNull("capital") ? null : dataReader.GetDecimal("capital"),
                CustomerPayout = dataReader.GetDecimal("customer_payout"),
                DiscountedServiceFee = dataReader.IsDBNull("discounted_service_fee") ? decimal.Zero : dataReader.GetDecimal("discounted_service_fee"),
                InitFee = dataReader.IsDBNull("initiation_fee") ? null : dataReader.GetDecimal("initiation_fee"),
                InitFeeVat = dataReader.IsDBNull("initiation_fee_vat") ? null : dataReader.GetDecimal("initiation_fee_vat"),
                Interest = dataReader.IsDBNull("interest") ? null : dataReader.GetDecimal("interest"),
                InterestPerc = dataReader.IsDBNull("interest_perc") ? null : dataReader.GetDecimal("interest_perc"),
                MaturityDate = dataReader.IsDBNull("maturity_date") ? null : dataReader.GetDateTime("maturity_date"),
                MaxFeeOnLoan = dataReader.IsDBNull("max_fee_on_loan") ? null : dataReader.GetDecimal("max_fee_on_loan"),
                RedeemedDate = dataReader.IsDBNull("redeemed_date") ? null : dataReader.GetDateTime("redeemed_date"),
                SecuredAmount = dataReader.IsDBNull("secured_amount") ? null : dataReader.GetDecimal("secured_amount"),
                ServiceFeeTotal = dataReader.IsDBNull("service_fee_total") ? null : dataReader.GetDecimal("service_fee_total"),
                ServiceFeeVat = dataReader.IsDBNull("service_fee_vat") ? null : dataReader.GetDecimal("service_fee_vat"),
                TotalCoc = dataReader.IsDBNull("total_coc") ? null : dataReader.GetDecimal("total_coc"),

            });

        };

        /// <summary>
        /// Reports every row as absent from the target, so no source row is skipped on an existence
        /// check.
        /// </summary>
        public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>> CheckExistsInTargetAsync { get; private set; } =
            async (SqlServerHelper sqlHelper, SqlConnection sqlConnection, NpgsqlDataReader dataReader, CancellationToken cancellationToken) =>
            {
                // Satisfies the async signature without doing any database work.
                await Task.CompletedTask;
                return Result<bool>.Successful(false);
            };

        /// <summary>
        /// Reads the highest buyshop_transaction_id already in the target and returns it inside the
        /// result; an empty target or a failed query gives an Error result with value 0.
        /// </summary>
        public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint { get; private set; } =
           async (SqlServerHelper sqlHelper, PostgresSqlHelper pgHelper, NpgsqlDataSource dataSource, CancellationToken cancellationToken) =>
           {
               // Top(1) with descending order returns only the highest id, or no row at all when
               // the table is empty.
               var sqlText = "Select Top(1) buyshop_transaction_id from Buyshop_Transaction order by buyshop_transaction_id desc";
               var targetResult = await sqlHelper.ExecuteSqlReaderAsync<long>(sqlText, "Get last record from target table.", (reader) =>
               {
                   // Read is called only when a row exists; an empty result maps to 0, which the
                   // check below treats as "no rows".
                   if (reader.HasRows)
                   {
                       reader.Read();
                       return reader.GetInt64(0);
                   }
                   else
                   {
                       return 0L;
                   }
               }, cancellationToken);

               // A target whose only or highest id is 0 is handled the same as an empty table or a
               // failed query.
               if (!targetResult.Success || targetResult.Value == 0)
               {
                   return Result<long>.Error("Unable to verify last target row.", null, 0L);
               }
               var lastProcessedValue = targetResult.Value;

               // The highest id is returned as the value of a Failed result with the message
               // "null"; for example, a target whose largest id is 5120 yields Failed carrying
               // 5120.
               return Result<long>.Failed("null", null, lastProcessedValue);
           };

        /// <summary>
        /// Builds the conversion list: each entry pairs a source column with a target column and an
        /// optional function that turns the source value into the text written to the target.
        /// </summary>
        public BuyshopTransaction()
        {
            var columnConversions = new List<ColumnConversionDefinition>();

            // The id has no converter function, unlike the lookup columns below.
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "buyshop_transaction_id",
                               targetColumn: "Buyshop_Transaction_ID",
                               null,
                               extractValueFromSourceRow: false,
                               valCheck: null));
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "application_user_id",
                               targetColumn: "System_User_ID",
                               (object InData) =>
                               {
                                   // A null source value becomes the literal text "NULL" instead
                                   // of a looked-up id.
                                   if (InData == null)
                                       return "NULL";
                                   string strVal = InData?.ToString() ?? "";
                                   // Looks up the target id under ("SystemUsers", source id); with
                                   // no entry the source id itself is kept, e.g. "42" maps to 1005
                                   // when cached and stays "42" otherwise. Convert.ToInt64 runs
                                   // before the lookup, so non-numeric text throws.
                                   return _mappingCache.GetValueOrDefault(Tuple.Create("SystemUsers", strVal), Convert.ToInt64(strVal)).ToString();
                               },
                               extractValueFromSourceRow: false,
                               valCheck: null));
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "created",
                               targetColumn: "Created",
                               null,
                               extractValueFromSourceRow: false,
                               valCheck: null));
            // Shortens transaction numbers to at most 15 characters.
            columnConversions.Add(new ColumnConversionDefinition(
                              sourceColumns: "transaction_number",
                              targetColumn: "Transaction_Number",
                              (InData) =>
                              {
                                  // Drops the first two characters; Substring requires the value
                                  // to be at least two characters long.
                                  string? barcode = InData == null ? null : InData.ToString()!.Substring(2, InData.ToString()!.Length - 2);
                                  // Example: "AB1200340056007800" becomes "1200340056007800" (16
                                  // characters), too long, so the next step runs.
                                  if (barcode!.Length > 15)
                                  {
                                      // Each "00" is replaced by "0" scanning left to right
                                      // without overlap, so the example becomes "120340560780" (12
                                      // characters) and is kept; a run "000" becomes "00".
                                      barcode = barcode.Replace("00", "0");
                                      if (barcode.Length > 15)
                                      {
                                          // If collapsing zeros is not enough, only the first 15
                                          // characters are kept.
                                          barcode = barcode.Substring(0, 15);
                                      }
                                  }
                                  return barcode!;
                              },
                              extractValueFromSourceRow: false,
                              valCheck: null));
            // Enum.TryParse matches member names ignoring case and also accepts numeric text,
            // which is matched by underlying value.
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "buyshop_trans_type_id",
                               targetColumn: "Buyshop_Trans_Type_ID",
                               (object inData) =>
                               {
                                   if(inData == null)
                                       return "1";
                                   string? key = inData.ToString();
                                   // Only Buyback maps to "2"; Stock, any other member, and
                                   // unparsable text all give "1".
                                   return Enum.TryParse(key, true, out BuyshopTransType result)
                                           ? result switch
                                           {
                                               BuyshopTransType.Stock  => "1", 
                                               BuyshopTransType.Buyback => "2",
                                               _ => "1" // Default case
                                           }
                                           : "1";
                               },
                               extractValueFromSourceRow: false,
                               valCheck: null));
            // A null status gives "6", the code used for Cancelled, while unparsable text or an
            // unlisted member gives "1", the code used for New.
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "buyshop_trans_status_id",
                               targetColumn: "Buyshop_Trans_Status_ID",
                               (object inData) =>
                               {
                                   if (inData == null)
                                       return  "6";
                                   string? key = inData.ToString();    
                                   return Enum.TryParse(key, true, out BuyshopTransStatus result)
                                           ? result switch
                                           {
                                               BuyshopTransStatus.New => "1",
                                               BuyshopTransStatus.Stock => "2",
                                               BuyshopTransStatus.Redeemed => "3",
                                               BuyshopTransStatus.Cashier => "4",
                                               BuyshopTransStatus.Sold => "5",
                                               BuyshopTransStatus.Cancelled => "6",
                                               BuyshopTransStatus.PendingDeleteApproval => "7",
                                               _ => "1" // Default case
                                           }
                                           : "1";
                               },
                               extractValueFromSourceRow: false,
                               valCheck: null));
            // The source customer becomes the target Seller_ID, looked up under ("Customers",
            // source id); an unmapped id is kept as is and non-numeric text throws, as for the
            // user column.
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "customer_id",
                               targetColumn: "Seller_ID",
                               (object InData) =>
                               {
                                   if (InData == null)
                                       return "NULL";
                                   string strVal = InData?.ToString() ?? "";
                                   return _mappingCache.GetValueOrDefault(Tuple.Create("Customers", strVal), Convert.ToInt64(strVal)).ToString();
                               },
                               extractValueFromSourceRow: false,
                               valCheck: null));
            columnConversions.Add(new ColumnConversionDefinition(
                              sourceColumns: "projected_into_stock",
                              targetColumn: "Projected_into_Stock",
                              null,
                              extractValueFromSourceRow: false,
                              valCheck: null));
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "is_house_buy",
                               targetColumn: "is_House_Buy",
                               null,
                               extractValueFromSourceRow: false,
                               valCheck: null));
            // Unlike the user and customer lookups, an unmapped cashier session does not fall back
            // to the source id.
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "cashier_session_id",
                               targetColumn: "Cashier_Session_ID",
                               (object InData) =>
                               {
                                   if (InData == null)
                                       return "NULL";
                                   string strVal = InData?.ToString() ?? "";
                                   // No default is passed, so a missing ("CashierSession", id)
                                   // entry yields the value type's default, which prints as "0".
                                   string? res = _mappingCache.GetValueOrDefault(Tuple.Create("CashierSession", strVal)).ToString();
                                   // "0" is turned into null, so unmapped sessions get null while
                                   // a null source value gets the text "NULL".
                                   return (res == "0" || res == null ) ? null : res;
                               },
                               extractValueFromSourceRow: false,
                               valCheck: null));
            // The row's store_id is ignored here; the tracking list in AddToMapping still records
            // the source value.
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "store_id",
                               targetColumn: "Store_ID",
                               (object inData) =>
                               {
                                   // Every row gets the same StoreId value.
                                   return StoreId.ToString()  ;
                               },
                               extractValueFromSourceRow: false,
                               valCheck: null));
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "initiationfeepaid",
                               targetColumn: "InitiationFeePaid",
                               null,
                               extractValueFromSourceRow: false,
                               valCheck: null));
            // Buyshop maps to "1", Cashier to "2" and Stock to "3"; null, unparsable text or any
            // other member gives "1".
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "buyshop_stage_id",
                               targetColumn: "Buyshop_Stage_ID",
                               (object inData) =>
                               {
                                   if (inData == null)
                                       return "1";
                                   string? key = inData.ToString();
                                   return Enum.TryParse(key, true, out BuyshopStage result)
                                           ? result switch
                                           {
                                               BuyshopStage.Buyshop => "1",
                                               BuyshopStage.Cashier => "2",
                                               BuyshopStage.Stock => "3",
                                               _ => "1" // Default case
                                           }
                                           : "1";
                               },
                               extractValueFromSourceRow: false,
                               valCheck: null));
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "comments",
                               targetColumn: "Comments",
                               null,
                               extractValueFromSourceRow: false,
                               valCheck: null));
            columnConversions.Add(new ColumnConversionDefinition(
                               sourceColumns: "notes",
                               targetColumn: "Notes",
                               null,
                               extractValueFromSourceRow: false,
                               valCheck: null));
            // Cash, CashQR, QR and Digital map to "1" through "4"; null, unparsable text or any
            // other member falls back to "1", the Cash code.
            columnConversions.Add(new ColumnConversionDefinition(
                                 sourceColumns: "payment_method_id",
                                 targetColumn: "Payment_Method_ID",
                                 (object inData) =>
                                 {
                                     if (inData == null)
                                         return "1";
                                     string? key = inData.ToString();
                                     return Enum.TryParse(key, true, out PaymentMethod result)
                                             ? result switch
                                             {
                                                 PaymentMethod.Cash => "1",
                                                 PaymentMethod.CashQR => "2",
                                                 PaymentMethod.QR=> "3",
                                                 PaymentMethod.Digital => "4",
                                                 _ => "1" // Default case
                                             }
                                             : "1";
                                 },
                                 extractValueFromSourceRow: false,
                                 valCheck: null));
            // Published only after all entries are added, so ColumnConversions is never seen
            // partly filled from this constructor.
            ColumnConversions = columnConversions;
        }
    }


}
