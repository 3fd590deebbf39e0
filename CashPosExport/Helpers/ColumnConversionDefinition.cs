namespace CashPosExport.Helpers;

/// <summary>
/// One CashPos column and the Phoenix column (or expression, "1 as store_id") it is filled from.
/// The conversion turns the Phoenix value into the text of the CashPos value; null or "NULL" is SQL NULL.
/// </summary>
public sealed class ColumnConversionDefinition
{
    /// <summary>
    /// Without a conversion, the raw Phoenix value is written as a literal by its type. SourceName
    /// drops an alias, so "1 as store_id" is read as "store_id".
    /// </summary>
    public ColumnConversionDefinition(string sourceColumnName, string targetColumnName, Func<object, string> transformFunc = null)
    {
        SourceColumn = sourceColumnName;
        TargetColumn = targetColumnName;
        Conversion = transformFunc;
    }

    /// <param name="outputType">Unused: every mapping passes null.</param>
    /// <param name="isPhotoFile">Unused: every mapping passes false.</param>
    public ColumnConversionDefinition(string columnName, string customColumnName, Type outputType, bool isPhotoFile, Func<object, string> conversionFunction)
        : this(columnName, customColumnName, conversionFunction)
    {
    }

    /// <param name="extractValueFromSourceRow">Unused: every mapping passes false.</param>
    /// <param name="valCheck">Unused: every mapping passes null.</param>
    public ColumnConversionDefinition(string sourceColumns, string targetColumn, Func<object, string> conversion, bool extractValueFromSourceRow, Func<object, bool> valCheck)
        : this(sourceColumns, targetColumn, conversion)
    {
    }

    /// <summary>The column or expression in the source select.</summary>
    public string SourceColumn { get; }

    /// <summary>The name the source value is read under: the alias of an expression, else the column.</summary>
    public string SourceName => SourceColumn.Contains(" as ", StringComparison.OrdinalIgnoreCase)
        ? SourceColumn[(SourceColumn.LastIndexOf(" as ", StringComparison.OrdinalIgnoreCase) + 4)..].Trim()
        : SourceColumn.Trim();

    public string TargetColumn { get; }

    /// <summary>
    /// Receives null for DBNull. Returning "NULL" writes SQL NULL, and any other text is quoted, so
    /// numbers returned here go in as quoted strings.
    /// </summary>
    public Func<object, string> Conversion { get; }
}
