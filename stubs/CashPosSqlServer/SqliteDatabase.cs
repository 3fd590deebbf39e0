// Stand-in for the store's CashPos SQL Server: runs a T-SQL batch on SQLite and answers with TDS tokens.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace CashPosSqlServer;

/// <summary>
/// The CashPos data, kept in a SQLite file; a new file gets the tables of cashpos-schema.sql.
/// Of the T-SQL that the exporter sends, SQLite lacks TOP (made LIMIT) and SET IDENTITY_INSERT (nothing to do).
/// </summary>
public sealed partial class SqliteDatabase : IDisposable
{
    private readonly SqliteConnection _connection;
    private readonly Lock _lock = new();

    public SqliteDatabase(string databaseFile)
    {
        var isNew = !File.Exists(databaseFile);
        _connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = databaseFile }.ToString());
        _connection.Open();
        if (isNew)
        {
            using var command = _connection.CreateCommand();
            command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "cashpos-schema.sql"));
            command.ExecuteNonQuery();
        }
    }

    /// <summary>Runs each statement of the batch in turn, with the parameters' values; the first failure ends the batch with an ERROR token.</summary>
    public byte[] Run(string batch, IEnumerable<KeyValuePair<string, object>> parameters = null)
    {
        var tokens = new TokenWriter();
        var statements = Split(batch);
        lock (_lock)
        {
            for (var i = 0; i < statements.Count; i++)
            {
                var more = i < statements.Count - 1 ? TokenWriter.DoneMore : TokenWriter.DoneFinal;
                try
                {
                    RunStatement(statements[i], parameters, tokens, more);
                }
                catch (Exception e) when (e is SqliteException or FormatException or InvalidCastException or OverflowException)
                {
                    // The first failure ends the batch, whereas in SQL Server many errors, such as
                    // a constraint violation, end only their own statement.
                    tokens.Error(e.Message);
                    tokens.Done(TokenWriter.DoneError, 0, 0);
                    return tokens.ToArray();
                }
            }
        }
        if (statements.Count == 0) tokens.Done(TokenWriter.DoneFinal, 0, 0);
        return tokens.ToArray();
    }

    private void RunStatement(string statement, IEnumerable<KeyValuePair<string, object>> parameters, TokenWriter tokens, ushort more)
    {
        // SET IDENTITY_INSERT is ignored, so explicit key values are not checked against it, where
        // SQL Server refuses them for an identity column unless it is ON.
        if (IdentityInsert().IsMatch(statement))
        {
            tokens.Done(more, 0, 0);
            return;
        }
        // Only a TOP with a literal count right after the first SELECT is rewritten, with LIMIT
        // put at the very end; TOP in a subquery or with a variable reaches SQLite unchanged,
        // though SQL Server takes both.
        var top = SelectTop().Match(statement);
        if (top.Success)
            statement = statement.Remove(top.Groups["top"].Index, top.Groups["top"].Length) + " LIMIT " + top.Groups["n"].Value;

        using var command = _connection.CreateCommand();
        command.CommandText = statement;
        foreach (var (name, value) in parameters ?? []) command.Parameters.AddWithValue(name, value);
        using var reader = command.ExecuteReader();
        if (reader.FieldCount == 0)
        {
            var keyword = statement.TrimStart().Split(' ', 2)[0].ToUpperInvariant();
            ushort curCmd = keyword switch { "INSERT" => 0xC3, "UPDATE" => 0xC5, "DELETE" => 0xC4, _ => 0 };
            tokens.Done((ushort)(more | (curCmd == 0 ? 0 : TokenWriter.DoneCount)), curCmd, Math.Max(reader.RecordsAffected, 0));
            return;
        }

        var declaredTypes = Enumerable.Range(0, reader.FieldCount).Select(reader.GetDataTypeName).ToArray();
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[reader.FieldCount];
            reader.GetValues(row);
            rows.Add(row);
        }
        var columns = Enumerable.Range(0, reader.FieldCount)
            .Select(i => Column(reader.GetName(i), declaredTypes[i], rows.Select(r => r[i]).FirstOrDefault(v => v is not DBNull)))
            .ToArray();
        tokens.ColumnMetadata(columns);
        foreach (var row in rows)
            tokens.Row(columns, row.Select((value, i) => Convert(value, columns[i].Type)).ToArray());
        tokens.Done((ushort)(more | TokenWriter.DoneCount), TokenWriter.CurCmdSelect, rows.Count);
    }

    /// <summary>A table column is typed by its declared type; an expression (COUNT(0), Max(...)) by its value.</summary>
    private static TdsColumn Column(string name, string declaredType, object firstValue)
    {
        var declared = declaredType.ToLowerInvariant();
        var scale = DecimalScale().Match(declared) is { Success: true } m ? byte.Parse(m.Groups[1].Value) : (byte)4;
        // Any declared type containing int reads as bigint, where SQL Server keeps int and
        // smallint narrower.
        if (declared.Contains("int")) return new(name, TdsType.BigInt);
        if (declared.Contains("bit")) return new(name, TdsType.Bit);
        if (declared.Contains("dec") || declared.Contains("numeric") || declared.Contains("money")) return new(name, TdsType.Decimal, scale);
        if (declared.Contains("date") || declared.Contains("time")) return new(name, TdsType.DateTime2);
        if (declared.Contains("char") || declared.Contains("text")) return new(name, TdsType.NVarChar);
        return new(name, firstValue is long ? TdsType.BigInt : TdsType.NVarChar);
    }

    private static object Convert(object value, TdsType type)
    {
        if (value is DBNull) return null;
        var invariant = CultureInfo.InvariantCulture;
        return type switch
        {
            TdsType.BigInt => System.Convert.ToInt64(value, invariant),
            TdsType.Bit => value is string s && bool.TryParse(s, out var b) ? b : System.Convert.ToInt64(value, invariant) != 0,
            TdsType.Decimal => System.Convert.ToDecimal(value, invariant),
            TdsType.DateTime2 => DateTime.Parse(System.Convert.ToString(value, invariant)!, invariant),
            _ => System.Convert.ToString(value, invariant),
        };
    }

    /// <summary>Splits a batch at the semicolons that stand outside quotes, brackets and comments.</summary>
    private static List<string> Split(string batch)
    {
        var statements = new List<string>();
        var current = new StringBuilder();
        for (var i = 0; i < batch.Length; i++)
        {
            var c = batch[i];
            if (c is '\'' or '"' or '[')
            {
                var close = c == '[' ? ']' : c;
                var end = batch.IndexOf(close, i + 1);
                end = end < 0 ? batch.Length - 1 : end;
                current.Append(batch, i, end - i + 1);
                i = end;
            }
            else if (c == '-' && i + 1 < batch.Length && batch[i + 1] == '-')
            {
                var end = batch.IndexOf('\n', i);
                i = end < 0 ? batch.Length : end;
            }
            else if (c == ';')
            {
                statements.Add(current.ToString());
                current.Clear();
            }
            else current.Append(c);
        }
        statements.Add(current.ToString());
        return statements.Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
    }

    [GeneratedRegex(@"^\s*SET\s+IDENTITY_INSERT\s", RegexOptions.IgnoreCase)]
    private static partial Regex IdentityInsert();

    [GeneratedRegex(@"^\s*SELECT\s+(?<top>TOP\s*(\(\s*(?<n>\d+)\s*\)|(?<n>\d+)))", RegexOptions.IgnoreCase)]
    private static partial Regex SelectTop();

    [GeneratedRegex(@"\(\s*\d+\s*,\s*(\d+)\s*\)")]
    private static partial Regex DecimalScale();

    public void Dispose() => _connection.Dispose();
}
