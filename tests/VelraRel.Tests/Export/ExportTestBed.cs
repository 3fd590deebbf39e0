using CashPosExport;
using CashPosExport.Interfaces;
using CashPosSqlServer;
using Microsoft.Data.SqlClient;
using Npgsql;

namespace VelraRel.Tests.Export;

/// <summary>
/// Every test bed class joins this collection, which turns off xUnit's parallel runs for them.
/// </summary>
[CollectionDefinition("Export", DisableParallelization = true)]
public class ExportCollection;

/// <summary>
/// Each test gets a fresh Phoenix database (phoenix-schema.sql) on the PostgreSQL of .ci/run and a fresh CashPos stand-in on a free port,
/// and runs the exporter's own mappings through ExportHandler as Program does. ExportHandler's caches are static, so these tests run one at a time.
/// </summary>
[Collection("Export")]
public abstract class ExportTestBed : IAsyncLifetime
{
    protected static readonly DateTime StartDate = new(2026, 3, 1);
    /// <summary>
    /// Twelve hex digits of a Guid keep the name unique and a valid unquoted identifier, since
    /// CREATE DATABASE takes no parameters and the name is spliced into the text.
    /// </summary>
    private readonly string _databaseName = "phoenix_test_" + Guid.NewGuid().ToString("N")[..12];
    private readonly string _cashPosFile = Path.Combine(Path.GetTempPath(), $"cashpos_{Guid.NewGuid():N}.db");
    private TdsServer _cashPos;
    private NpgsqlDataSource _phoenix;

    protected StringWriter Log { get; } = new();

    private string CashPosConnectionString => $"Server=127.0.0.1,{_cashPos.Port};Database=CashPos;User Id=test;Password=test;Encrypt=False";

    public async Task InitializeAsync()
    {
        await using (var server = NpgsqlDataSource.Create(TestSettings.PostgresConnectionString))
            await server.CreateCommand($"CREATE DATABASE {_databaseName}").ExecuteNonQueryAsync();
        var phoenixConnectionString = new NpgsqlConnectionStringBuilder(TestSettings.PostgresConnectionString) { Database = _databaseName }.ToString();
        await using (var schema = NpgsqlDataSource.Create(phoenixConnectionString))
            await schema.CreateCommand(await File.ReadAllTextAsync(Path.Combine(AppContext.BaseDirectory, "Export", "phoenix-schema.sql"))).ExecuteNonQueryAsync();
        _phoenix = ExportHandler.BuildPhoenixDataSource(phoenixConnectionString);
        _cashPos = new TdsServer(_cashPosFile);
        // No port is given, so it listens on a free one, read back through Port.
        _cashPos.Start();
    }

    public async Task DisposeAsync()
    {
        await _phoenix.DisposeAsync();
        await _cashPos.DisposeAsync();
        SqlConnection.ClearAllPools();
        File.Delete(_cashPosFile);
        await using var server = NpgsqlDataSource.Create(TestSettings.PostgresConnectionString);
        // WITH (FORCE) ends sessions still open on the test database, which would otherwise block
        // the drop.
        await server.CreateCommand($"DROP DATABASE {_databaseName} WITH (FORCE)").ExecuteNonQueryAsync();
    }

    protected Task PhoenixAsync(string sql) => _phoenix.CreateCommand(sql).ExecuteNonQueryAsync();

    protected async Task CashPosAsync(string sql)
    {
        await using var connection = new SqlConnection(CashPosConnectionString);
        await connection.OpenAsync();
        await new SqlCommand(sql, connection).ExecuteNonQueryAsync();
    }

    /// <summary>The rows of a CashPos query, each column by name.</summary>
    protected async Task<List<Dictionary<string, object>>> CashPosRowsAsync(string sql)
    {
        await using var connection = new SqlConnection(CashPosConnectionString);
        await connection.OpenAsync();
        await using var reader = await new SqlCommand(sql, connection).ExecuteReaderAsync();
        var rows = new List<Dictionary<string, object>>();
        while (await reader.ReadAsync())
            rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetValue(i), StringComparer.OrdinalIgnoreCase));
        return rows;
    }

    /// <summary>Runs the named mappings (in the program's order) and answers the keys of those that failed.</summary>
    protected async Task<List<string>> ExportAsync(params string[] keys)
    {
        // Filtering keeps the order of AllMappings, not the order of keys, so Mappings[0] is the
        // first in program order.
        Mappings = ExportHandler.AllMappings().Where(m => keys.Contains(m.Key)).ToList();
        // Two records per page makes three source rows span two pages.
        var settings = new ExportSettings { CashPosConnectionString = CashPosConnectionString, StoreId = 7, StartDate = StartDate, RecordsPerPage = 2 };
        return await new ExportHandler(settings, _phoenix, Log).RunAsync(Mappings);
    }

    /// <summary>Runs the named mappings and asserts that none failed, showing the run's report when one did.</summary>
    protected async Task ExportCleanlyAsync(params string[] keys)
    {
        var failed = await ExportAsync(keys);
        Assert.True(failed.Count == 0, $"failed: {string.Join(", ", failed)}{Environment.NewLine}{Log}");
    }

    protected List<IMappingDefinition> Mappings { get; private set; }

    /// <summary>A CashPos code as text, whichever way SQLite stored it.</summary>
    protected static string Text(object value) => Convert.ToString(value);
}
