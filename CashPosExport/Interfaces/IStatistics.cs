namespace CashPosExport.Interfaces;

/// <summary>What a mapping's run did, filled in by <see cref="ExportHandler"/>.</summary>
public interface IStatistics
{
    DateTime? ProcessingStartTime { get; set; }
    DateTime? ProcessingEndDateTime { get; set; }
    TimeSpan? ProcessingDuration { get; set; }
    int TotalRecordsInserted { get; set; }
    int RecordsPerPage { get; set; }
    int PagesProcessed { get; set; }
    /// <summary>
    /// The ceiling of TotalRecords divided by RecordsPerPage.
    /// </summary>
    int TotalPages { get; set; }
    int TotalRecords { get; set; }
}
