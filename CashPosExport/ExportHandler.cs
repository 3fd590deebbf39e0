using System.Collections.Concurrent;
using System.Globalization;
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using CashPosExport.TableMappings;
using Microsoft.Data.SqlClient;
using Npgsql;

namespace CashPosExport;

/// <summary>
/// Copies Phoenix rows into CashPos, one mapping after another. The statics are what the mappings read:
/// the CashPos ids of the rows exported so far, the store and the CashPos codes of stock groups and types.
/// </summary>
public sealed class ExportHandler
{
    /// <summary>(mapping key, Phoenix id) → CashPos id.</summary>
    public static ConcurrentDictionary<Tuple<string, string>, long> _mappingCache = new();
    /// <summary>
    /// These are static so the mappings' conversion lambdas can reach them. RunAsync clears them,
    /// so ids from an earlier run never carry over.
    /// </summary>
    public static ConcurrentBag<StockItemTrackingDto> StockItemTrackingList = new();
    public static ConcurrentBag<BuyshopTransactionDto> BuyshopTransactionTrackingList = new();
    public static ConcurrentBag<BuyshopTransLineDto> BuyshopTransLinesTracking = new();
    public static long StoreId;
    /// <summary>
    /// By default the enum's numeric value is written as text.
    /// </summary>
    public static Func<VelraRel.Model.StockHoldingGroup, string> _convertStockHoldingGroup = group => ((int)group).ToString();
    public static Func<VelraRel.Model.ItemStockType, string> _convertItemStockType = type => ((int)type).ToString();

    private readonly ExportSettings _settings;
    private readonly NpgsqlDataSource _dataSource;
    private readonly SqlServerHelper _sqlHelper;
    private readonly PostgresSqlHelper _pgHelper;
    private readonly TextWriter _log;

    public ExportHandler(ExportSettings settings, NpgsqlDataSource dataSource, TextWriter log = null)
    {
        _settings = settings;
        _dataSource = dataSource;
        _sqlHelper = new SqlServerHelper(settings.CashPosConnectionString);
        _pgHelper = new PostgresSqlHelper(dataSource);
        // A null log writes to the console.
        _log = log ?? Console.Out;
    }

    /// <summary>The Phoenix data source, with the model's entity enums mapped to their PostgreSQL enum types.</summary>
    public static NpgsqlDataSource BuildPhoenixDataSource(string connectionString) =>
        new NpgsqlDataSourceBuilder(connectionString).MapEnumTypes("VelraRel.Model").Build();

    /// <summary>Every mapping, in an order that fills each cache before a later mapping reads it.</summary>
    public static List<IMappingDefinition> AllMappings() =>
    [
        new SystemUsers(), new Customers(), new TradingDay(), new CashierSession(),
        new BuyshopTransaction(), new BuyshopTransLine(), new SalesTransaction(), new SalesTransactionLine(),
        new LayBye(), new LayByePayment(), new GoodsReturn(), new Pricing(),
        new SingleExtensionLog(), new SSBPayment(), new StockItemCount(), new StockCostLog(), new StockMovement(),
    ];

    /// <summary>Runs the mappings in turn; the keys of those that failed (skipped, or a row not exported).</summary>
    public async Task<List<string>> RunAsync(IEnumerable<IMappingDefinition> mappings, CancellationToken cancellationToken = default)
    {
        // Cleared first, so a conversion cannot find an id cached by an earlier run and write it
        // into CashPos.
        _mappingCache.Clear();
        StockItemTrackingList.Clear();
        BuyshopTransactionTrackingList.Clear();
        BuyshopTransLinesTracking.Clear();
        StoreId = _settings.StoreId;

        var failed = new List<string>();
        foreach (var mapping in mappings)
        {
            // A failed mapping does not stop the later ones. Those that read its cache just find
            // fewer ids.
            if (!await ExportAsync(mapping, cancellationToken))
                failed.Add(mapping.Key);
        }
        return failed;
    }

    private async Task<bool> ExportAsync(IMappingDefinition mapping, CancellationToken cancellationToken)
    {
        var statistics = (IStatistics)mapping;
        statistics.ProcessingStartTime = DateTime.Now;
        statistics.RecordsPerPage = _settings.RecordsPerPage;

        // Only Error skips the mapping. Failed still carries the last CashPos id, which seeds
        // LastIdentityValue.
        var startingPoint = await mapping.ValidateAndGetStartingPoint(_sqlHelper, _pgHelper, _dataSource, cancellationToken);
        if (startingPoint.IsError)
        {
            _log.WriteLine($"{mapping.Key}: skipped, {mapping.TargetTableName} could not be verified: {startingPoint.Message}");
            return false;
        }
        mapping.LastIdentityValue = startingPoint.Value;

        var filter = await FillPlaceholdersAsync(mapping.CustomWhereFilter, cancellationToken);
        var where = string.IsNullOrWhiteSpace(filter) ? "" : $" WHERE {filter}";
        statistics.TotalRecords = Convert.ToInt32(await _pgHelper.ExecuteScalarAsync($"SELECT COUNT(*) FROM {mapping.SourceTableName}{where}", cancellationToken));
        // Ceiling division: 1001 rows at 500 a page give 3 pages, and 0 rows give 0 pages, so no
        // select runs. RecordsPerPage must be above zero.
        statistics.TotalPages = (statistics.TotalRecords + _settings.RecordsPerPage - 1) / _settings.RecordsPerPage;

        var select = mapping.OverrideSourceSelect ?? string.Join(", ", mapping.ColumnConversions.Select(c => c.SourceColumn));
        // OFFSET paging needs a stable order, so the primary key is the fallback.
        var orderBy = string.IsNullOrWhiteSpace(mapping.CustomOrderBy) ? mapping.SourcePrimaryKey : mapping.CustomOrderBy;
        var errors = 0;
        // One CashPos connection serves every insert and post command of this mapping.
        await using var connection = await _sqlHelper.OpenConnectionAsync(cancellationToken);
        for (var page = 0; page < statistics.TotalPages; page++)
        {
            var query = $"SELECT {select} FROM {mapping.SourceTableName}{where} ORDER BY {orderBy} LIMIT {_settings.RecordsPerPage} OFFSET {page * _settings.RecordsPerPage}";
            await _pgHelper.ReadAsync(query, async reader =>
            {
                try
                {
                    if (!await ExportRowAsync(mapping, statistics, connection, reader, cancellationToken))
                        errors++;
                }
                catch (Exception e) when (e is not OperationCanceledException)
                {
                    // A row's exception is logged and counted so the rest of the page goes on.
                    // Cancellation is not caught.
                    _log.WriteLine($"{mapping.Key}: row {reader[mapping.SourcePrimaryKey]} was not exported: {e.Message}");
                    errors++;
                }
            }, cancellationToken);
            statistics.PagesProcessed++;
        }

        // Post commands run even when some rows failed.
        foreach (var command in mapping.CustomPostSqlCommands ?? [])
        {
            if (!await _sqlHelper.ExecuteSqlNonQueryAsync(command, connection, $"{mapping.Key}: post command", cancellationToken))
                errors++;
        }

        statistics.ProcessingEndDateTime = DateTime.Now;
        statistics.ProcessingDuration = statistics.ProcessingEndDateTime - statistics.ProcessingStartTime;
        return errors == 0;
    }

    private async Task<bool> ExportRowAsync(IMappingDefinition mapping, IStatistics statistics, SqlConnection connection, NpgsqlDataReader reader, CancellationToken cancellationToken)
    {
        // Must be numeric. Its text is the second part of the cache key.
        var phoenixId = Convert.ToInt64(reader[mapping.SourcePrimaryKey], CultureInfo.InvariantCulture);
        if (mapping.CheckExistsInTargetAsync is { } checkExists)
        {
            var exists = await checkExists(_sqlHelper, connection, reader, cancellationToken);
            if (!exists.Success)
            {
                _log.WriteLine($"{mapping.Key}: row {phoenixId} was not exported: {exists.Message}");
                return false;
            }
            if (exists.Value)
            {
                // An existing row's CashPos id travels in Message. It is cached only when numeric,
                // but the row counts as done either way.
                if (long.TryParse(exists.Message, out var existingId))
                    _mappingCache[Tuple.Create(mapping.Key, phoenixId.ToString())] = existingId;
                return true;
            }
        }

        // With ResetSequence, ids continue from the last CashPos id: after 120, rows get 121, 122,
        // and so on. Otherwise the Phoenix id is kept.
        var cashPosId = mapping.ResetSequence ? mapping.LastIdentityValue + 1 : phoenixId;
        var columns = new List<string>();
        var values = new List<string>();
        foreach (var conversion in mapping.ColumnConversions)
        {
            columns.Add(conversion.TargetColumn);
            // The primary key column takes the chosen id, not the Phoenix value.
            if (string.Equals(conversion.SourceName, mapping.SourcePrimaryKey, StringComparison.OrdinalIgnoreCase))
            {
                values.Add(cashPosId.ToString(CultureInfo.InvariantCulture));
                continue;
            }
            var value = reader[conversion.SourceName];
            // DBNull becomes null, so conversions can test for null and SqlLiteral writes NULL.
            value = value is DBNull ? null : value;
            values.Add(conversion.Conversion is null ? SqlLiteral(value) : SqlLiteral(conversion.Conversion(value)));
        }

        var table = mapping.TargetTableName;
        // IDENTITY_INSERT lets the chosen id into the identity column. It is turned off in the
        // same batch because SQL Server allows it on only one table per session, and the
        // connection is shared.
        var insert = $"SET IDENTITY_INSERT {table} ON; INSERT INTO {table} ({string.Join(", ", columns)}) VALUES ({string.Join(", ", values)}); SET IDENTITY_INSERT {table} OFF";
        if (!await _sqlHelper.ExecuteSqlNonQueryAsync(insert, connection, $"{mapping.Key}: insert of row {phoenixId}", cancellationToken))
            return false;
        // The id advances only after a successful insert, so a failed row's id goes to the next
        // row.
        if (mapping.ResetSequence)
            mapping.LastIdentityValue = cashPosId;
        statistics.TotalRecordsInserted++;
        _mappingCache[Tuple.Create(mapping.Key, phoenixId.ToString())] = cashPosId;
        // Trackers get only inserted rows, never rows found already in CashPos.
        mapping.AddToMapping?.Invoke(reader, cashPosId);

        var succeeded = true;
        foreach (var (description, makeSql) in mapping.CustomManualInserts ?? [])
            succeeded &= await _sqlHelper.ExecuteSqlNonQueryAsync(makeSql(reader), connection, $"{mapping.Key}: {description}", cancellationToken);
        return succeeded;
    }

    /// <summary>#start# and #movementDate# are the start date; #firstbuyshop# the date of the first buyshop transaction that is exported.</summary>
    private async Task<string> FillPlaceholdersAsync(string filter, CancellationToken cancellationToken)
    {
        if (string.IsNullOrEmpty(filter)) return filter;
        var start = _settings.StartDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        if (filter.Contains("#firstbuyshop#"))
        {
            var buyshop = new BuyshopTransaction();
            // Uses BuyshopTransaction's own filter, so the date matches the rows it exports. If no
            // row is found, the start date is used.
            var first = await _pgHelper.ExecuteScalarAsync($"SELECT MIN(created) FROM {buyshop.SourceTableName} WHERE {buyshop.CustomWhereFilter}", cancellationToken);
            filter = filter.Replace("#firstbuyshop#", first is DateTime date ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : start);
        }
        return filter.Replace("#start#", start).Replace("#movementDate#", start);
    }

    /// <summary>A value as a T-SQL literal; the text of a conversion is quoted, null and "NULL" are NULL.</summary>
    private static string SqlLiteral(object value) => value switch
    {
        null or "NULL" => "NULL",
        bool b => b ? "1" : "0",
        DateTime d => Quote(d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)),
        DateOnly d => Quote(d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
        short or int or long or decimal or double or float => ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture),
        _ => Quote(value.ToString()),
    };

    /// <summary>
    /// T-SQL escapes a single quote inside a literal by doubling it.
    /// </summary>
    private static string Quote(string text) => "'" + text.Replace("'", "''") + "'";
}
