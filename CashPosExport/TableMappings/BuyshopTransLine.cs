/*
 * Copies buyshop transaction lines from the Postgres table main.buyshop_trans_lines into the SQL
 * Server table Buyshop_Trans_Line. Only lines whose parent transaction has a linking_id and is not
 * marked 'Imported' are read, in ascending id order. Column conversions rewrite foreign keys
 * through the shared ExportHandler caches and tracking lists, so parent transactions must be
 * tracked before their lines are converted. AddToMapping records each copied row with its new
 * target id, and ValidateAndGetStartingPoint reads the highest id already in the target.
 */
using System.Collections.Concurrent;
using System.Data;
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Npgsql;
using VelraRel.Model;

namespace CashPosExport.TableMappings;

internal class BuyshopTransLine : IMappingDefinition, IStatistics
{
    public bool ResetSequence => true;

    public string Key => "BuyshopTransLine";

    public List<string>? CustomSourceColumns { get; private set; }
    public string TargetTableName { get; set; } = "Buyshop_Trans_Line";
    public string TargetPrimaryKey { get; set; } = "Buyshop_Trans_Line_Id";
    public string SourceTableName => "main.buyshop_trans_lines";
    public string Schema => "main";
    public string SourcePrimaryKey => "buyshop_trans_line_id";

    public List<ColumnConversionDefinition>? ColumnConversions { get; private set; }
    /// <summary>
    /// In SQL a comparison with NULL is never true, so parent transactions whose notes are NULL are
    /// excluded along with those noted 'Imported'.
    /// </summary>
    public string CustomWhereFilter { get; set; } = "buyshop_transaction_id in (select buyshop_transaction_id from main.buyshop_transactions where linking_id is not null and notes!='Imported')";
    public string? CustomOrderBy { get; set; } = " buyshop_trans_line_id asc";

    public DateTime? ProcessingStartTime { get; set; }
    public DateTime? ProcessingEndDateTime { get; set; }
    public TimeSpan? ProcessingDuration { get; set; }
    public int TotalRecordsInserted { get; set; }
    public int RecordsPerPage { get; set; }
    public int PagesProcessed { get; set; }
    public int TotalPages { get; set; }
    public int TotalRecords { get; set; }

    public List<string>? CustomPostSqlCommands { get; set; }

    /// <summary>
    /// These column names are the ones that AddToMapping and ColumnConversions read by name, so all
    /// three lists must stay in step.
    /// </summary>
    public string OverrideSourceSelect { get; } = @" 
buyshop_trans_line_id, 
product_id, 
item_description, 
serial_number, 
quantity, 
unit_price, 
buyer_rrp, 
line_total, 
item_condition_id, 
buyshop_transaction_id, 
store_id, 
product_category_id, 
product_brand_id, 
product_code, 
exclusive_cost, 
vat, 
notes, 
buyer_rrp_vat";

    public List<Tuple<string, Func<NpgsqlDataReader, string>>>? CustomManualInserts { get; }
    public long LastIdentityValue { get; set; } = 0;

    public Func<SqlServerHelper, Microsoft.Data.SqlClient.SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>>?
        CheckExistsInTargetAsync { get; } = null;

    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource,
        CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint =>
        async (sqlHelper, pgHelper, dataSource, cancellationToken) =>
        {
            // T-SQL TOP(1) with a descending sort returns only the highest line id present in the
            // target.
            string sql = @"Select Top(1) buyshop_trans_line_id from Buyshop_Trans_Line order by buyshop_trans_line_id desc";

            Result<long> sqlRes = await sqlHelper.ExecuteSqlReaderAsync(sql, $"Get last record from target table.",
                reader =>
                {
                    // An empty target table yields 0 instead of reading past the end of the
                    // reader.
                    if (reader.HasRows)
                    {
                        reader.Read();
                        return reader.GetInt64(0);
                    }

                    return 0L; // Return 0 if no rows found
                }, cancellationToken);

            // A query failure and an empty target both come back as an error, because 0 is also
            // the no-rows value.
            if (!sqlRes.Success || sqlRes.Value == 0)
            {
                // If there was an error executing the query, return an error result
                return Result<long>.Error("Unable to verify last target row.");
            }

            var val = sqlRes.Value;
            // The highest target id is handed back as the result's value, with an empty message.
            return Result<long>.Failed("", null, val);
        };

    /// <summary>
    /// Appends a DTO that pairs the source line id with newVal, the id assigned in the target, to
    /// ExportHandler.BuyshopTransLinesTracking. Only the columns checked with IsDBNull may be NULL;
    /// a NULL in product_id, quantity or the other directly read columns makes the typed getter
    /// throw.
    /// </summary>
    public Action<NpgsqlDataReader, long> AddToMapping { get; set; } = (dataReader, newVal) =>
    {
        // Create a new BuyshopTransLineDto with the values from the data reader
        ExportHandler.BuyshopTransLinesTracking.Add(new BuyshopTransLineDto
        {
            PhoenixBuyshopTransLineId = dataReader.GetInt64("buyshop_trans_line_id"),
            CashposBuyshopTransLineId = newVal,
            ProductId = dataReader.GetInt64("product_id"),
            ItemDescription = dataReader.IsDBNull("item_description") ? null : dataReader.GetString("item_description"),
            SerialNumber = dataReader.IsDBNull("serial_number") ? null : dataReader.GetString("serial_number"),
            Quantity = dataReader.GetInt32("quantity"),
            UnitPrice = dataReader.GetDecimal("unit_price"),
            BuyerRrp = dataReader.GetDecimal("buyer_rrp"),
            LineTotal = dataReader.GetDecimal("line_total"),
            ItemConditionId = dataReader.GetFieldValue<ItemCondition>("item_condition_id"),
            BuyshopTransId = dataReader.GetInt64("buyshop_transaction_id"),
            ProductCategoryId = dataReader.GetInt64("product_category_id"),
            ProductBrandId = dataReader.GetInt64("product_brand_id"),
            ProductCode = dataReader.IsDBNull("product_code") ? null : dataReader.GetString("product_code"),
            ExclCost = dataReader.IsDBNull("exclusive_cost") ? null : dataReader.GetDecimal("exclusive_cost"),
            Vat = dataReader.IsDBNull("vat") ? null : dataReader.GetDecimal("vat"),
            Notes = dataReader.IsDBNull("Notes") ? null : dataReader.GetString("notes"),
            BuyerRrpVat = dataReader.IsDBNull("buyer_rrp_vat") ? null : dataReader.GetDecimal("buyer_rrp_vat")
        });

        return;
    };

    public BuyshopTransLine()
    {
        // Each entry pairs a source column with a target column; the optional converter returns
        // the value as SQL text, with "NULL" meaning a SQL null.
        ColumnConversions = new List<ColumnConversionDefinition>
        {
            new(
                "buyshop_trans_line_id", "Buyshop_Trans_Line_ID"),
            new("product_id", "Product_ID", inData =>
            {
                // For example, product 42 becomes "901" if the cache maps ("Product", "42") to
                // 901, and stays "42" if there is no entry. The fallback Convert.ToInt64 runs
                // before the lookup, so non-numeric text throws even when a cache entry exists.
                if (inData == null) return "NULL";

                var productId = inData!.ToString() ?? "";

                return (ExportHandler._mappingCache
                    .GetValueOrDefault(Tuple.Create("Product", productId), Convert.ToInt64(productId))
                ).ToString();
            }),
            new("item_description", "Item_Description"),
            new("serial_number", "Serial_Number"),
            new("quantity", "Quantity"),
            new("unit_price", "Unit_Price"),
            new("buyer_rrp", "Buyer_RRP"),
            new("line_total", "Line_Total"),
            new("item_condition_id", "Item_Condition_ID", inData =>
            {
                // The parse ignores case, so "refurb" becomes "4". A null value, unparsable text
                // or an unlisted enum member all become "1".
                if (inData == null) return "1";

                return Enum.TryParse(inData.ToString(), true, out ItemCondition parsedValue)
                    ? parsedValue switch
                    {
                        ItemCondition.New => "1",
                        ItemCondition.Second_hand => "2",
                        ItemCondition.Second_hand_with_showroom_stickers => "3",
                        ItemCondition.Refurb => "4",
                        _ => "1"
                    } // Default to "1" for New
                    : // Default to "1" for New
                    "1";
            }),
            new("buyshop_transaction_id", "Buyshop_Transaction_ID", inData =>
            {
                if (inData == null) return "NULL";

                // The parent is found by a linear search of the tracking list. A transaction that
                // was never tracked gives "NULL" for the foreign key.
                var transId = Convert.ToInt64(inData);
                var trackedTransaction = ExportHandler.BuyshopTransactionTrackingList
                    .FirstOrDefault(i => i.PhoenixBuyshopId == transId);

                if (trackedTransaction == null) return "NULL";

                return trackedTransaction.CashPosBuyshopId.ToString();
            }),
            new("store_id", "Store_ID", inData => { return ExportHandler.StoreId.ToString(); }),
            new("product_category_id", "Product_Category_ID", inData =>
            {
                // Every row gets this same category id, whatever the source value is.
                return (2619).ToString();
            }),
            new("product_brand_id", "Product_Brand_ID", inData =>
            {
                // The brand value is looked up under the "ProductBrand" key. When there is no
                // cache entry, the value falls back to 20 instead of keeping the source id.
                if (inData == null) return "NULL";

                var productId = inData!.ToString() ?? "";

                return (ExportHandler._mappingCache
                    .GetValueOrDefault(Tuple.Create("ProductBrand", productId), 20L)
                ).ToString();
            }),
            new("product_code", "Product_Code"),
            new("exclusive_cost", "Exclusive_Cost"),
            new("vat", "Vat"),
            new("notes", "Notes"),
            new("buyer_rrp_vat", "BuyerRRPVat"),
        };
    }
}
