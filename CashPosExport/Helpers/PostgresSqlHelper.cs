using Npgsql;

namespace CashPosExport.Helpers;

/// <summary>Reads the Phoenix PostgreSQL database.</summary>
public sealed class PostgresSqlHelper(NpgsqlDataSource dataSource)
{
    public async Task<object> ExecuteScalarAsync(string sql, CancellationToken cancellationToken)
    {
        await using var command = dataSource.CreateCommand(sql);
        var value = await command.ExecuteScalarAsync(cancellationToken);
        // DBNull becomes null, so MIN over no rows comes back as null.
        return value is DBNull ? null : value;
    }

    /// <summary>Runs the query and hands each row to <paramref name="readRow"/> while the reader stands on it.</summary>
    public async Task ReadAsync(string sql, Func<NpgsqlDataReader, Task> readRow, CancellationToken cancellationToken)
    {
        await using var command = dataSource.CreateCommand(sql);
        await using var reader = await command.ExecuteReaderAsync(cancellationToken);
        // The reader stays on the row while readRow awaits, so readRow must take what it needs
        // before it returns.
        while (await reader.ReadAsync(cancellationToken))
            await readRow(reader);
    }
}
