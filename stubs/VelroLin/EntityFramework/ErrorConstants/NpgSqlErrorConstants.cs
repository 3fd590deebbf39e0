// Stand-in for the maker's VelroLin framework (not served by any registry): only the members VelraRel uses.
using System.Reflection;
using System.Text.RegularExpressions;
using Npgsql;

namespace VelroLin.EntityFramework.ErrorConstants;

public static class NpgSqlErrorConstants
{
    /// <summary>Every SQLSTATE that Npgsql's PostgresErrorCodes names, with its name in words ("23505" = "Unique violation").</summary>
    public static readonly IReadOnlyDictionary<string, string> PostgresSqlErrorCodes = typeof(PostgresErrorCodes)
        .GetFields(BindingFlags.Public | BindingFlags.Static)
        .Where(f => f.IsLiteral && f.FieldType == typeof(string))
        .GroupBy(f => (string)f.GetRawConstantValue())
        .ToDictionary(g => g.Key, g => Describe(g.First().Name));

    /// <summary>The SQLSTATEs of a failing server: insufficient resources (53), operator intervention (57), system error (58), internal error (XX).</summary>
    public static readonly IReadOnlySet<string> CriticalErrors = PostgresSqlErrorCodes.Keys
        .Where(code => code.StartsWith("53") || code.StartsWith("57") || code.StartsWith("58") || code.StartsWith("XX"))
        .ToHashSet();

    private static string Describe(string fieldName)
    {
        var words = Regex.Replace(fieldName, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        return words[..1] + words[1..].ToLowerInvariant();
    }
}
