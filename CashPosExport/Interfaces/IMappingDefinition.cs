using CashPosExport.Helpers;
using Microsoft.Data.SqlClient;
using Npgsql;

namespace CashPosExport.Interfaces;

/// <summary>How one Phoenix table is copied into one CashPos table; <see cref="ExportHandler"/> runs it.</summary>
public interface IMappingDefinition
{
    /// <summary>True: each row gets the next CashPos id after <see cref="LastIdentityValue"/>; false: the Phoenix id is kept.</summary>
    bool ResetSequence { get; }
    /// <summary>The name under which the mapping's ids stand in <see cref="ExportHandler._mappingCache"/>.</summary>
    string Key { get; }
    List<string> CustomSourceColumns { get; }
    string SourceTableName { get; }
    string Schema { get; }
    string TargetTableName { get; }
    /// <summary>
    /// Each row's value under this name is taken as its Phoenix id and must be numeric.
    /// </summary>
    string SourcePrimaryKey { get; }
    string TargetPrimaryKey { get; }
    /// <summary>The source query's filter; #start#, #movementDate# and #firstbuyshop# stand for dates.</summary>
    string CustomWhereFilter { get; }
    /// <summary>
    /// Blank means ordering by SourcePrimaryKey.
    /// </summary>
    string CustomOrderBy { get; }
    List<ColumnConversionDefinition> ColumnConversions { get; }
    /// <summary>
    /// Run once after all pages, on the mapping's connection.
    /// </summary>
    List<string> CustomPostSqlCommands { get; }
    /// <summary>Statements run after each inserted row: a description and the SQL made from the row.</summary>
    List<Tuple<string, Func<NpgsqlDataReader, string>>> CustomManualInserts { get; }
    /// <summary>
    /// Set from the starting point before any row. With ResetSequence it holds the last id
    /// assigned.
    /// </summary>
    long LastIdentityValue { get; set; }
    /// <summary>Successful(false): insert; Successful(id, null, true): already there under CashPos id; Successful(true): handled; Error: report.</summary>
    Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>> CheckExistsInTargetAsync => null;
    /// <summary>Failed carries the last CashPos id; Error means the CashPos table could not be verified.</summary>
    Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ValidateAndGetStartingPoint { get; }
    /// <summary>Selected instead of the conversions' source columns when set.</summary>
    string OverrideSourceSelect { get; }
    /// <summary>
    /// Called after each successful insert with the row and its CashPos id.
    /// </summary>
    Action<NpgsqlDataReader, long> AddToMapping { get; }
}
