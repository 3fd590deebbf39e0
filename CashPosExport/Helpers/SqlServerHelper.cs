using Microsoft.Data.SqlClient;

namespace CashPosExport.Helpers;

/// <summary>Runs statements on the CashPos SQL Server; a failure is caught into the result and reported on the error output.</summary>
public sealed class SqlServerHelper(string connectionString)
{
    public async Task<SqlConnection> OpenConnectionAsync(CancellationToken cancellationToken)
    {
        var connection = new SqlConnection(connectionString);
        await connection.OpenAsync(cancellationToken);
        return connection;
    }

    /// <summary>
    /// Opens its own connection for each call. Every exception but cancellation becomes Error,
    /// including those thrown by function.
    /// </summary>
    public async Task<Result<T>> ExecuteSqlReaderAsync<T>(string sqlCommand, string logicDescription, Func<SqlDataReader, T> function, CancellationToken cancellationToken)
    {
        try
        {
            await using var connection = await OpenConnectionAsync(cancellationToken);
            await using var command = new SqlCommand(sqlCommand, connection);
            await using var reader = await command.ExecuteReaderAsync(cancellationToken);
            // function receives the reader before any Read and must advance it itself.
            return Result<T>.Successful(function(reader));
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            return Report<T>(logicDescription, e);
        }
    }

    /// <summary>
    /// Only SqlException and InvalidOperationException become Error. Others propagate.
    /// </summary>
    public async Task<Result<object>> ExecuteSqlScalarAsync(string sqlCommand, string logicDescription, CancellationToken cancellationToken)
    {
        try
        {
            await using var connection = await OpenConnectionAsync(cancellationToken);
            return await ExecuteSqlScalarAsync(sqlCommand, connection, logicDescription, cancellationToken);
        }
        catch (Exception e) when (e is SqlException or InvalidOperationException)
        {
            return Report<object>(logicDescription, e);
        }
    }

    public Task<Result<object>> ExecuteSqlScalarAsync(string sqlCommand, SqlConnection connection, string logicDescription, CancellationToken cancellationToken) =>
        ExecuteSqlScalarAsync(sqlCommand, connection, logicDescription, cancellationToken, []);

    public async Task<Result<object>> ExecuteSqlScalarAsync(string sqlCommand, SqlConnection connection, string logicDescription, CancellationToken cancellationToken, params SqlParameter[] parameters)
    {
        try
        {
            await using var command = new SqlCommand(sqlCommand, connection);
            command.Parameters.AddRange(parameters);
            var value = await command.ExecuteScalarAsync(cancellationToken);
            return Result<object>.Successful(value is DBNull ? null : value);
        }
        catch (Exception e) when (e is SqlException or InvalidOperationException)
        {
            return Report<object>(logicDescription, e);
        }
    }

    public async Task<bool> ExecuteSqlNonQueryAsync(string sqlCommand, string logicDescription, CancellationToken cancellationToken)
    {
        try
        {
            await using var connection = await OpenConnectionAsync(cancellationToken);
            return await ExecuteSqlNonQueryAsync(sqlCommand, connection, logicDescription, cancellationToken);
        }
        catch (Exception e) when (e is SqlException or InvalidOperationException)
        {
            Report<bool>(logicDescription, e);
            return false;
        }
    }

    /// <summary>
    /// Reports the failure and returns false instead of throwing, so callers count failures
    /// themselves.
    /// </summary>
    public async Task<bool> ExecuteSqlNonQueryAsync(string sqlCommand, SqlConnection connection, string logicDescription, CancellationToken cancellationToken)
    {
        try
        {
            await using var command = new SqlCommand(sqlCommand, connection);
            await command.ExecuteNonQueryAsync(cancellationToken);
            return true;
        }
        catch (Exception e) when (e is SqlException or InvalidOperationException)
        {
            Report<bool>(logicDescription, e);
            return false;
        }
    }

    private static Result<T> Report<T>(string logicDescription, Exception e)
    {
        // Written to standard error here, so callers only need the returned value.
        Console.Error.WriteLine($"{logicDescription} failed: {e.Message}");
        return Result<T>.Error($"{logicDescription} failed: {e.Message}", e);
    }
}
