namespace CashPosExport;

/// <summary>The settings of an export run, read from appsettings.json beside the program.</summary>
public sealed record ExportSettings
{
    public string PhoenixConnectionString { get; init; }
    public string CashPosConnectionString { get; init; }
    public long StoreId { get; init; }
    public DateTime StartDate { get; init; }
    /// <summary>
    /// The number of source rows read per query. Must be above zero.
    /// </summary>
    public int RecordsPerPage { get; init; } = 500;
}
