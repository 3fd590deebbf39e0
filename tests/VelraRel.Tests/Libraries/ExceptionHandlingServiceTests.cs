/*
 * Checks how ExceptionHandlingService turns an exception into a user message and a log entry. Each
 * kind of exception is passed to HandleGeneralExceptionAsync with a module and an action name, and
 * the test reads both the result and the FakeLogger. Database errors come from the test PostgreSQL
 * server and from Npgsql exception objects built in the test. An NpgsqlException that wraps
 * another exception is expected to be handled by that inner exception. Because xUnit creates a new
 * class instance for each test, every test gets its own service and an empty logger.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Testing;
using Npgsql;
using VelraRel.Shared.Helpers;
using VelroLin.Common.Enumerations;

namespace VelraRel.Tests.Libraries;

public class ExceptionHandlingServiceTests
{
    /// <summary>
    /// The logger records every log call, so a test can read the level, message and exception of
    /// the latest record.
    /// </summary>
    private readonly FakeLogger<ExceptionHandlingService> _logger = new();
    private readonly ExceptionHandlingService _service;

    public ExceptionHandlingServiceTests() => _service = new ExceptionHandlingService(_logger);

    [Fact]
    public async Task A_database_error_is_described_by_its_sqlstate_and_logged()
    {
        // Dividing by zero on the server yields a real PostgresException with SQLSTATE 22012.
        await using var dataSource = NpgsqlDataSource.Create(TestSettings.PostgresConnectionString);
        var error = await Assert.ThrowsAsync<PostgresException>(() => dataSource.CreateCommand("SELECT 1/0").ExecuteScalarAsync());

        var result = await _service.HandleGeneralExceptionAsync(error, "Tills", "CashUp");

        // The user message includes the server's own text, while the log line names the code.
        Assert.Equal(ExResponseType.Warning, result.ExResponseType);
        Assert.StartsWith("It seems that the system was unable to perform the database operation", result.SterilizedMessage);
        Assert.Contains("division by zero", result.SterilizedMessage);
        var entry = _logger.LatestRecord;
        Assert.Equal(LogLevel.Error, entry.Level);
        Assert.Same(error, entry.Exception);
        Assert.Contains("Error Code: 22012,Division by zero", entry.Message);
    }

    [Fact]
    public async Task A_failing_server_is_logged_as_critical()
    {
        // Code 53100 is expected to be logged at Critical level instead of Error.
        var error = new PostgresException("could not extend file", "ERROR", "ERROR", PostgresErrorCodes.DiskFull);

        await _service.HandleGeneralExceptionAsync(error, "Tills", "CashUp");

        Assert.Equal(LogLevel.Critical, _logger.LatestRecord.Level);
        Assert.Contains("53100, Disk full", _logger.LatestRecord.Message);
    }

    [Fact]
    public async Task A_command_on_a_busy_connection_is_reported_as_busy()
    {
        await using var connection = new NpgsqlConnection(TestSettings.PostgresConnectionString);
        await connection.OpenAsync();
        // The reader stays open until the test ends, so a second command on the same connection
        // throws NpgsqlOperationInProgressException.
        await using var reader = await new NpgsqlCommand("SELECT 1", connection).ExecuteReaderAsync();
        var error = await Assert.ThrowsAsync<NpgsqlOperationInProgressException>(() => new NpgsqlCommand("SELECT 2", connection).ExecuteScalarAsync());

        var result = await _service.HandleGeneralExceptionAsync(error, "Sales", "Save");

        Assert.Equal("It seems that the system was already busy with another data operation.", result.SterilizedMessage);
        Assert.Contains("already in progress", _logger.LatestRecord.Message);
    }

    [Fact]
    public async Task A_network_failure_under_an_npgsql_error_is_named_as_such()
    {
        // Because the wrapped exception is an IOException, a network error is reported with the
        // inner message, and the inner exception is the one logged.
        var error = new NpgsqlException("Exception while reading from stream", new IOException("Connection reset by peer"));

        var result = await _service.HandleGeneralExceptionAsync(error, "Sales", "Save");

        Assert.Equal("Their was a network error connecting to the database: Connection reset by peer", result.SterilizedMessage);
        Assert.IsType<IOException>(_logger.LatestRecord.Exception);
    }

    [Fact]
    public async Task A_postgres_error_under_an_npgsql_error_is_handled_as_the_postgres_error()
    {
        // The inner PostgresException decides the outcome: its message ends the user text, and its
        // code 23505 is logged.
        var error = new NpgsqlException("Command failed", new PostgresException("duplicate key", "ERROR", "ERROR", PostgresErrorCodes.UniqueViolation));

        var result = await _service.HandleGeneralExceptionAsync(error, "Sales", "Save");

        Assert.EndsWith("duplicate key", result.SterilizedMessage);
        Assert.Contains("23505,Unique violation", _logger.LatestRecord.Message);
    }

    [Fact]
    public async Task Any_other_npgsql_error_keeps_its_message()
    {
        // With no inner exception, the generic database text is followed by the exception's own
        // message.
        var result = await _service.HandleGeneralExceptionAsync(new NpgsqlException("The connection pool has been exhausted"), "Sales", "Save");

        Assert.Equal("It seems that the system was unable to perform the database operation: The connection pool has been exhausted", result.SterilizedMessage);
    }

    [Theory]
    [InlineData("customerId", "A value was passed for parameter: Customer id which is not valid, please provide a valid value.")]
    [InlineData(null, "A value passed to a process was invalid please provide a valid value.")]
    public async Task An_argument_error_names_its_parameter_in_words_when_it_has_one(string paramName, string expected)
    {
        // The parameter name customerId is expected as Customer id, split at the capital letter
        // and capitalised. With no parameter name, a generic text is used instead.
        var result = await _service.HandleGeneralExceptionAsync(new ArgumentException("bad", paramName), "Customers", "Save");

        Assert.Equal(expected, result.SterilizedMessage);
        Assert.Equal(LogLevel.Error, _logger.LatestRecord.Level);
    }

    [Fact]
    public async Task Missing_and_out_of_range_arguments_get_their_own_messages()
    {
        // Both types derive from ArgumentException, yet each is expected to get its own wording
        // rather than the parameter message of the previous test.
        var missing = await _service.HandleGeneralExceptionAsync(new ArgumentNullException("stockItem"), "Stock", "Move");
        var outOfRange = await _service.HandleGeneralExceptionAsync(new ArgumentOutOfRangeException("quantity"), "Stock", "Move");

        Assert.Equal("A value was not set for Stock item, please provide a valid value.", missing.SterilizedMessage);
        Assert.Equal("A value for parameter:Quantity, was invalid or out of the expected range of values please provide a valid value.", outOfRange.SterilizedMessage);
    }

    [Fact]
    public async Task Cancelled_and_unexpected_errors_are_reported_and_logged()
    {
        var cancelled = await _service.HandleGeneralExceptionAsync(new TaskCanceledException(), "Reports", "Load");
        var unexpected = await _service.HandleGeneralExceptionAsync(new InvalidOperationException("Till is closed"), "Reports", "Load");

        // A cancelled task is reported with the same busy text as an operation already in
        // progress.
        Assert.Equal("It seems that the system was already busy with another data operation.", cancelled.SterilizedMessage);
        Assert.Equal("An error occured that was unexpected:Till is closed", unexpected.SterilizedMessage);
        // Both calls log, and the count of 2 holds because this test's logger started empty.
        Assert.Equal(2, _logger.Collector.Count);
    }
}
